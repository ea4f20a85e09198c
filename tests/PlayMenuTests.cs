using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The gameplay scene's hint menu, tutorial, options and arcade finale, played by taps and drags.</summary>
public class PlayMenuTests
{
	static T Field<T>(string name) { return Game.Field<T>(gameplay.instance, name); }

	static Button3d Tagged(string tag) { return gameplay.buttons.Find(b => b.tag == tag); }

	static int[] Marked() { return gameplay.hintList.Select(b => staticvars.clickableObjects.IndexOf(b)).ToArray(); }

	/// <summary>From the main menu: Arcade, the tap that starts play, and one more tap, as the game still holds the first press after its start screen.</summary>
	static Game Arcade(Game g) { return g.Do("wait 60", "tap 184 602", "wait 120", "tap 384 300", "wait 30", "tap 384 800", "wait 10"); }

	/// <summary>Opens the hint menu and taps one of its buttons.</summary>
	static Game Hint(Game g, string button) { return g.Tap(Tagged("hint"), 60).Tap(Tagged(button), 60); }

	/// <summary>Job 22: the hint menu shows the count; "use a hint" marks the stored next move and takes a hint while the moves follow the solution, with 6 s between uses; off it, puzzle says "hint can't help" and arcade's UFO takes back moves to a hint; bought hints stay unpaid.</summary>
	[Fact]
	public void HintMenuMarksTheStoredMoveOrTakesMovesBack()
	{
		Game g = new Game().Puzzle(20).Move(43, 42);
		g.Tap(Tagged("hint"), 60);
		Assert.Equal(90, Tagged("useAHint").getY(), 1);
		Assert.Equal("you have 5 hints", Game.Read(Field<NumberText>("hintNumber")));
		g.Tap(Tagged("useAHint"), 30);
		Assert.DoesNotContain("Exception", g.Said());
		Assert.Equal(new Vector3(0, 0, -3), Field<Button3d>("hintCantHelp").targetPos);
		Assert.Equal(5, staticvars.hints());
		g.Tap(Tagged("arrow"), 180);
		Hint(g, "useAHint");
		Assert.Equal(HintManager.getHint(sortedLevels.hints[20][0]), Marked());
		Assert.Equal("you have 4 hints", Game.Read(Field<NumberText>("hintNumber")));
		Hint(g.Move(47, 46), "useAHint");
		Assert.Empty(Marked());
		Hint(g.Do("wait 180"), "useAHint");
		Assert.Equal(HintManager.getHint(sortedLevels.hints[20][1]), Marked());
		Assert.Equal(3, staticvars.hints());

		g = new Game();
		staticvars.setTutorialInt(3);
		Arcade(g);
		int[] board = g.Board();
		Assert.NotEqual(board, g.Move(45, 46).Board());
		Hint(g, "useAHint").Do("wait 400");
		Assert.Equal(board, g.Board());
		Assert.Equal(HintManager.getHint(sortedLevels.hints[0][0]), Marked());
		Assert.Equal(4, staticvars.hints());
		g.Said();
		string said = Hint(g, "buy10Hints").Tap(Tagged("buy25Hints")).Said();
		Assert.Contains("Purchase cancelled: " + InAppManager.product10Hints, said);
		Assert.Contains("Purchase cancelled: " + InAppManager.product25Hints, said);
		Assert.Equal(4, staticvars.hints());
	}

	/// <summary>Job 23: a new install's Arcade button plays T1, T3 and 2-1, each with its instructions, arrow and hint; winning the third marks the tutorial played.</summary>
	[Fact]
	public void ArcadeOnANewInstallPlaysTheThreeTutorialLevels()
	{
		Game g = new Game().Do("wait 60", "tap 184 602", "wait 120");
		string[] last = { "to complete three in a row", "complete four in a row", "complete double three in a row" };
		int[] arrowAt = { 47, 39, 39 }, from = { 46, 38, 39 }, to = { 47, 39, 46 };
		for (int t = 0; t < 3; t++)
		{
			Assert.False(staticvars.tutorialPlayed());
			g.Do("tap 384 300", "wait 60");
			Assert.Equal(levels.TutoriallevelNames[t], levels.currentlevelName);
			Assert.Equal("pick the muzzy", Game.Read(Field<List<NumberText>>("tutorialTextList")[0]));
			Assert.Equal(last[t], Game.Read(Field<List<NumberText>>("tutorialTextList").Last()));
			Assert.Equal(staticvars.clickableObjects[arrowAt[t]].getX() + 50, Field<Button3d>("tutorialArrow").getX());
			Assert.Equal(HintManager.getHint(HintManager.tutorialHints[t][0]), Marked());
			Assert.Contains("you win", g.Move(from[t], to[t], 90).Said());
			g.Do("tap 384 512", "wait 150");
		}
		Assert.True(staticvars.tutorialPlayed());
		Assert.Equal(sortedLevels.levelNames[0], levels.currentlevelName);
	}

	/// <summary>Job 24: the options menu in play sets the music volume, mutes the sound, counts like us (app wall from the fourth), leaves pro unpaid, and goes back to the main menu from arcade and to level select from puzzle.</summary>
	[Fact]
	public void OptionsInPlaySetSoundAndGoBackByMode()
	{
		Game g = new Game();
		staticvars.setTutorialInt(3);
		Arcade(g).Tap(Tagged("options"), 60);
		Button3d music = Tagged("volumeScroll");
		Assert.Equal(120, music.getY(), 1);
		g.Tap(music.getPos() - new Vector3(music.getScaleX() / 2, 0, 0));
		Assert.Equal(0.25f, staticvars.getMusicVolume(), 3);
		Assert.Equal(music.getX() - music.getScaleX() / 2, music.volumeBar.getX(), 1);
		g.Tap(Tagged("muteSfx"));
		Assert.True(staticvars.sfxMuted());
		Button3d sfx = Tagged("sfxvolumeScroll");
		Assert.Equal(sfx.getX() - sfx.getScaleX() * 0.98f, sfx.volumeBar.getX(), 1);
		g.Said();
		g.Tap(Tagged("likeUs")).Tap(Tagged("likeUs")).Tap(Tagged("likeUs"));
		Assert.DoesNotContain("app wall", g.Said());
		Assert.Contains("app wall", g.Tap(Tagged("likeUs")).Said());
		Assert.Equal(4, staticvars.fbClicked());
		Assert.Contains("Purchase cancelled: " + InAppManager.productPro, g.Tap(Tagged("buyProVersion")).Said());
		Assert.False(staticvars.getIsProVersion());
		g.Tap(Tagged("backToMainMenu"));
		Assert.NotNull(GameObject.Find("mainmenu"));
		g.Puzzle(0).Tap(Tagged("options"), 60).Tap(Tagged("backToMainMenu"));
		Assert.NotNull(GameObject.Find("arcademenu"));
	}

	/// <summary>Job 26: winning the last arcade level shows the three finale boards and counts the score up; a tap saves the score, resets progress to level 0 and returns to the main menu, where Arcade deals level 1 again.</summary>
	[Fact]
	public void TheLastArcadeLevelEndsWithTheFinaleAndResetsProgress()
	{
		Game g = new Game();
		int last = sortedLevels.levelNames.Length - 1;
		staticvars.setTutorialInt(3);
		PlayerPrefs.SetInt("unlockedLevel", last);
		levels.setArcadeLevel(last);
		Arcade(g);
		Assert.True(staticvars.isLastLevel());
		foreach (string hint in sortedLevels.hints[last])
		{
			int[] move = HintManager.getHint(hint);
			if (g.Board()[move[0]] == 0) g.Move(move[1], move[0], 120);
			else g.Move(move[0], move[1], 120);
		}
		Assert.Contains("you win", g.Do("wait 200").Said());
		var boards = Field<List<Button3d>>("gameFinishedBilboards");
		Assert.Equal(new[] { 128f, 0f, -192f }, boards.Select(b => b.getY()));
		int shown = int.Parse(Game.Read(gameplay.timer));
		g.Do("wait 30");
		Assert.True(shown > 0 && int.Parse(Game.Read(gameplay.timer)) > shown);
		g.Tap(boards[1].getPos(), 150);
		Assert.True(staticvars.getArcadeScore() > shown);
		Assert.Equal(0, PlayerPrefs.GetInt("unlockedLevel"));
		Assert.NotNull(GameObject.Find("mainmenu"));
		Arcade(g);
		Assert.Equal(sortedLevels.levelNames[0], levels.currentlevelName);
		Assert.Equal(levels.loadFromResolurce(sortedLevels.levelNames[0]), g.Board());
	}
}
