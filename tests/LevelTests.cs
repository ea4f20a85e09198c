/*
 * Replays each puzzle level's and each of the three tutorial levels' stored hints as drags through
 * one Game, and collects the puzzle levels not won. Won reads the win from what the game printed
 * during the replay.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>Plays a level's stored hints by dragging between the hinted cells (from the filled one) and tells whether it was won.</summary>
	static bool Won(Game g, string[] hints)
	{
		// Clears earlier output, so only this level's "you win" counts.
		g.Said();
		foreach (string hint in hints)
		{
			int[] move = HintManager.getHint(hint);
			// An empty first cell means the second one holds the muzzy, so the drag starts there.
			if (g.Board()[move[0]] == 0) g.Move(move[1], move[0], 120);
			else g.Move(move[0], move[1], 120);
		}
		return g.Said().Contains("you win");
	}

	[Fact]
	public void EveryPuzzleLevelIsWonByItsStoredHints()
	{
		Game g = new Game();
		List<string> lost = new List<string>();
		for (int k = 0; k < sortedLevels.levelNames.Length; k++)
			if (!Won(g.Puzzle(k), sortedLevels.hints[k])) lost.Add(sortedLevels.levelNames[k]);
		Assert.Empty(lost);
	}

	[Fact]
	public void EveryTutorialLevelIsWonByItsHint()
	{
		Game g = new Game();
		for (int t = 0; t < 3; t++)
		{
			staticvars.setTutorialInt(t);
			PlayerPrefs.SetInt("tutorialPlayed", 0);
			staticvars.gameMode = "puzzle";
			Application.LoadLevel("gameplay");
			Assert.True(Won(g.Do("wait 150"), HintManager.tutorialHints[t]), levels.TutoriallevelNames[t]);
		}
	}
}
