/*
 * Shows a fixed high-score table: the constructor clears existing entries, stores the readScores
 * lines in the shared texts array, then loadTexts builds one scaled NumberText per line and plays
 * its letter animations.
 */
using UnityEngine;


using System.Collections.Generic;

public class TopScore {
    /// <summary>
    /// Static, so every TopScore instance shares and overwrites the same lines.
    /// </summary>
    private static string[] texts;

    public List<NumberText> scores = new List<NumberText>();

    public TopScore() {

        clearTexts();

        texts = readScores();

        loadTexts();
    }

    public static string[] readScores() {

        return new string[]{"1. john 9959", 

			"2. smith 5569", 

			"3. user 3459", "4. dude 2401"};

    }

    public void loadTexts() {

        // y drops 70 scaled units before each row, so rows sit at -40, -110, -180… times
        // scaleFactorX.
        float y = 30 * staticvars.scaleFactorX;
        for (int i = 0; i < texts.Length; i++) {

            y -= 70 * staticvars.scaleFactorX;
            NumberText text = new NumberText(new Vector3(0 * staticvars.scaleFactorX, y, 0));

            text.setScale(new Vector3(64 * staticvars.scaleFactorX, 

						   64 * staticvars.scaleFactorX, 
						   1));

            text.setText(texts[i]);

            scores.Add(text);
            foreach (GameObject go in text.getLetters()) {
                go.animation.Play();
            }
        }
    }

    public void clearTexts() {

        for (int i = 0; i < scores.Count; i++) {

            // clearText runs on each entry before the list is emptied.
            scores[i].clearText();
            scores[i] = null;
        }
        scores.Clear();
    }
}
