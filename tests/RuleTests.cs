/*
 * Checks the game rules by calling the game's own code on known boards. Board starts a puzzle at
 * level 0, then overwrites all 49 cells, so a test can build any grid and then call matching, win
 * and lose checks, moves, hints, best times, volumes, unlocking and purchases. The grid is 7 wide,
 * and cells 42 to 48 form the bottom row. The tests share static state (staticvars, gameplay and
 * PlayerPrefs), so all but the hint test first make a new Game. PublicCallTests also uses Board.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on, through the game's own code.</summary>
public class RuleTests
{
	/// <summary>A puzzle board in gameplay, emptied and then filled with the given colours.</summary>
	internal static Game Board(Dictionary<int, int> cells)
	{
		Game g = new Game().Puzzle(0);
		// Any cell not in the dictionary gets colour 0, so level 0's own muzzies are cleared.
		for (int i = 0; i < 49; i++) staticvars.clickableObjects[i].setTexture(cells.ContainsKey(i) ? cells[i] : 0);
		return g;
	}

	[Fact]
	public void RunsOfThreeBreakInRowsAndColumnsButTwoDoNot()
	{
		// Column 1 holds 5,6,5,5,5,6,5 from top to bottom, so only 15, 22 and 29 form a run. The
		// single 5s at 1 and 43 stay. The 2s at 40 and 47 are a vertical pair, and the 4 at 41 is
		// alone.
		Game g = Board(new Dictionary<int, int> { { 44, 1 }, { 45, 1 }, { 46, 1 }, { 47, 2 }, { 40, 2 }, { 20, 3 }, { 27, 3 }, { 34, 3 }, { 41, 4 },
			{ 1, 5 }, { 8, 6 }, { 15, 5 }, { 22, 5 }, { 29, 5 }, { 36, 6 }, { 43, 5 } });
		testForConnections.FindConnections();
		int[] b = g.Board();
		Assert.Equal(new[] { 0, 0, 0 }, new[] { b[44], b[45], b[46] });
		Assert.Equal(new[] { 0, 0, 0 }, new[] { b[20], b[27], b[34] });
		Assert.Equal(new[] { 0, 0, 0 }, new[] { b[15], b[22], b[29] });
		Assert.Equal(new[] { 2, 2, 4, 5, 5 }, new[] { b[47], b[40], b[41], b[1], b[43] });
	}

	[Fact]
	public void ArcadeScoresTheCountSquaredForEachColour()
	{
		// The bottom row holds three muzzies of colour 1 and four of colour 2, which trace to 3² +
		// 4² = 25.
		Board(new Dictionary<int, int> { { 42, 1 }, { 43, 1 }, { 44, 1 }, { 45, 2 }, { 46, 2 }, { 47, 2 }, { 48, 2 } });
		staticvars.gameMode = "arcade";
		gameplay.gameplayScore = 0;
		testForConnections.FindConnections();
		Assert.Equal(9 + 16, gameplay.gameplayScore);
	}

	[Fact]
	public void EmptyBoardWinsAndAColourOfOneOrTwoLoses()
	{
		Board(new Dictionary<int, int>());
		// As asserted, conditions gives 1 for an empty board, 0 while a colour has only one or two
		// muzzies, and 2 once it has three. AI.conditions gives the same codes for a plain int
		// array.
		Assert.Equal(1, staticvars.conditions());
		staticvars.clickableObjects[0].setTexture(5);
		staticvars.clickableObjects[1].setTexture(5);
		Assert.Equal(0, staticvars.conditions());
		staticvars.clickableObjects[2].setTexture(5);
		Assert.Equal(2, staticvars.conditions());

		int[] m = new int[49];
		Assert.Equal(1, AI.conditions(m));
		m[3] = 6;
		Assert.Equal(0, AI.conditions(m));
		m[4] = m[5] = 6;
		Assert.Equal(2, AI.conditions(m));
	}

	[Fact]
	public void AMuzzyPushedOffItsColumnLetsTheOneAboveFall()
	{
		Game g = Board(new Dictionary<int, int> { { 46, 1 }, { 39, 2 }, { 45, 3 }, { 38, 3 }, { 31, 1 }, { 24, 1 }, { 43, 2 }, { 42, 2 }, { 44, 3 } });
		// The colour 1 muzzy moves right into the empty cell 47. The colour 2 muzzy above it at 39
		// drops into 46, which leaves 39 empty.
		g.Move(46, 47);
		int[] b = g.Board();
		Assert.Equal(1, b[47]);
		Assert.Equal(2, b[46]);
		Assert.Equal(0, b[39]);
	}

	[Fact]
	public void HintsFollowTheSolutionOnlyWhileTheMovesDo()
	{
		Assert.Equal(47, HintManager.getPos("A2"));
		Assert.Equal(new[] { 47, 46 }, HintManager.getHint("A2A3"));
		// Only a level with at least two hints can show the second hint being followed.
		int k = System.Array.FindIndex(sortedLevels.hints, h => h.Length > 1);
		gameplay.level = k + 1;
		HintManager.convertHints();
		int[] first = HintManager.getHint(sortedLevels.hints[k][0]);
		Assert.Equal(first, HintManager.findHint(0, new List<int[]>()));
		// The move list holds the first hint with its two cells swapped, and findHint still
		// accepts it as following the solution.
		Assert.Equal(HintManager.getHint(sortedLevels.hints[k][1]), HintManager.findHint(1, new List<int[]> { new[] { first[1], first[0] } }));
		// A move that is not in the solution gives -1, -1.
		Assert.Equal(new[] { -1, -1 }, HintManager.findHint(1, new List<int[]> { new[] { 0, 1 } }));
	}

	[Fact]
	public void BestTimeKeepsTheLowestAndReadsAsMinutesAndSeconds()
	{
		new Game();
		levels.setPuzzleLevel(4);
		// With no saved time for level 4, 50 is not reported as a best time.
		Assert.False(levels.bestTime(50));
		levels.saveTime(75);
		Assert.Equal("1:15", levels.getBestTimeAsString());
		Assert.True(levels.bestTime(9));
		levels.saveTime(90);
		Assert.Equal(75, levels.getBestLevelTime());
		levels.saveTime(9);
		// A time under a minute reads without a minutes part, so 9 reads as "9".
		Assert.Equal("9", levels.getBestTimeAsString());
		levels.saveTime(5);
		levels.setPuzzleLevel(5);
		// Times are kept per level, so level 5 still reads 0 after level 4's saves.
		Assert.Equal(0, levels.getBestLevelTime());
	}

	[Fact]
	public void VolumesScaleFromTheSliderAndMutesToggle()
	{
		new Game();
		staticvars.setMusicVolume(0);
		// A slider value of 0 gives 0.01 and 50 gives 0.5. A stored MusicVolume of 0 reads back as
		// 1.
		Assert.Equal(0.01f, staticvars.getMusicVolume());
		staticvars.setSFXVolume(50);
		Assert.Equal(0.5f, staticvars.getSFXVolume());
		PlayerPrefs.SetFloat("MusicVolume", 0);
		Assert.Equal(1f, staticvars.getMusicVolume());
		bool music = staticvars.musicMuted(), sfx = staticvars.sfxMuted();
		staticvars.muteMusicPressed();
		Assert.Equal(!music, staticvars.musicMuted());
		Assert.Equal(sfx, staticvars.sfxMuted());
		staticvars.muteMusicPressed();
		Assert.Equal(music, staticvars.musicMuted());
	}

	[Fact]
	public void UnlockingAdvancesOnlyTheCounterOfTheMode()
	{
		new Game();
		staticvars.gameMode = "puzzle";
		staticvars.UnlockedLevel();
		Assert.Equal(1, staticvars.getUnlockedLevels());
		staticvars.gameMode = "arcade";
		// Each mode keeps its own counter, so the arcade counter starts at 0 even after the puzzle
		// unlock.
		Assert.Equal(0, staticvars.getUnlockedLevels());
		staticvars.UnlockedLevel();
		staticvars.gameMode = "tutorial";
		staticvars.UnlockedLevel();
		Assert.Equal(1, staticvars.getUnlockedLevels());
		staticvars.unlockLevel(3);
		// The levels string has 20 characters, and unlockLevel sets a '2' at the given index.
		Assert.Equal("1112" + new string('1', 16), staticvars.getLevelsArray());
		staticvars.unlockLevel(12);
		Assert.Equal("1112" + new string('1', 8) + "2" + new string('1', 7), staticvars.getLevelsArray());
		staticvars.unlock20Levels();
		Assert.Equal(40, staticvars.getLevelsArray().Length);
	}

	[Fact]
	public void PurchasesAreUnpaidUnlessCompleted()
	{
		Game g = new Game();
		int hints = staticvars.hints();
		InAppManager.instance.buy("mainmenu", InAppManager.productPro);
		Assert.Contains("Purchase cancelled: " + InAppManager.productPro, g.Said());
		Assert.False(staticvars.getIsProVersion());
		Assert.Equal(hints, staticvars.hints());

		Unibiller.completePurchase(System.Array.Find(Unibiller.AllPurchasableItems, i => i.Id == InAppManager.productPro));
		Assert.True(staticvars.getIsProVersion());
		// A completed pro purchase adds 15 hints and unlocks every puzzle level up to
		// levelNames.Length - 1.
		Assert.Equal(hints + 15, staticvars.hints());
		Assert.Equal(sortedLevels.levelNames.Length - 1, PlayerPrefs.GetInt("unlockedLevelPuzzle"));
		Assert.Contains("TapForTap: banner removed", g.Said());
	}
}
