using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Play in the gameplay scene: loading, moves, win, lose, undo, restart and the puzzle clock.</summary>
public class PlayTests
{
	static readonly string[] billboards = { "wellDone", "tryAgain", "tooManyMoves", "noMoreTime", "pressBackButton", "noWayOut", "bestTime" };

	static T Field<T>(string name) { return Game.Field<T>(gameplay.instance, name); }

	/// <summary>Runs frames one by one and lists each new value that what gives (empty ones skipped).</summary>
	static string Seq(Game g, int frames, System.Func<string> what)
	{
		List<string> seen = new List<string>();
		for (int i = 0; i < frames; i++)
		{
			g.Do("wait 1");
			string s = what();
			if (s != "" && (seen.Count == 0 || seen.Last() != s)) seen.Add(s);
		}
		return string.Join(" ", seen);
	}

	/// <summary>The billboards that reach the middle of the screen, in order.</summary>
	static string Shown(Game g, int frames) { return Seq(g, frames, () => billboards.FirstOrDefault(b => Field<Button3d>(b).getPos() == new Vector3(0, 0, -3)) ?? ""); }

	static int[] Cells(string level) { return levels.loadFromResolurce(level); }

	static Game Tap(Game g, string tag, int wait = 30) { return g.Tap(gameplay.buttons.First(b => b.tag == tag), wait); }

	/// <summary>Arcade from the main menu's button (tutorial played), at the given arcade level; the first frame of gameplay.</summary>
	static Game FromMenu(int level)
	{
		Game g = new Game();
		staticvars.setTutorialInt(3);
		levels.setArcadeLevel(level);
		g.Do("wait 60").Tap(mainmenu.instance.buttons.First(b => b.tag == "arcadeMenuButton"), 0);
		for (int i = 0; i < 200 && GameObject.Find("gameplay") == null; i++) g.Do("wait 1");
		return g.Do("wait 1");
	}

	static Game Arcade(int level) { return FromMenu(level).Do("wait 100", "tap 384 512", "wait 10"); }

	/// <summary>Job 16: the board comes parked off screen, the UFO brings every box back to its cell, and arcade then waits for a first tap.</summary>
	[Fact]
	public void TheUfoBringsTheBoardInAndArcadeWaitsForATap()
	{
		Game g = FromMenu(0);
		Assert.True(gameplay.ufoFlying);
		Assert.All(staticvars.clickableObjects, b => Assert.Equal(-2000f, b.getX()));
		Assert.Equal(Cells("1-1"), g.Board());
		g.Do("wait 100");
		Assert.False(gameplay.ufoFlying);
		for (int i = 0; i < 49; i++) Assert.Equal((i % 7 - 3) * 100f, staticvars.clickableObjects[i].getX());
		Assert.True(gameplay.instance.gamePaused);
		Assert.Equal("tap to play", Game.Read(Field<NumberText>("tap")));
		g.Do("tap 384 512", "wait 40");
		Assert.False(gameplay.instance.gamePaused);
		Assert.False(Field<NumberText>("tap").enabled);
	}

	/// <summary>Job 17: a muzzy is not dragged up into an empty cell; a swap breaks two runs at once, scores 9 + 9 and plays the bonus, whose multiplier shows one cell of the atlas.</summary>
	[Fact]
	public void ASwapBreaksTwoColoursForTheBonusAndNothingGoesUpIntoAnEmptyCell()
	{
		Game g = Arcade(21);
		g.Said();
		g.Move(22, 15);
		Assert.Equal(Cells("7-2"), g.Board());
		Assert.Empty(gameplay.movesList);
		g.Move(42, 43);
		Assert.Equal("0000000000000000000000000200000020000004000440200", string.Concat(g.Board()));
		Assert.Equal(18, gameplay.gameplayScore);
		Assert.Equal("18", Game.Read(gameplay.timer));
		Assert.Contains("play bonus animation", g.Said());
		GameObject number = (GameObject)typeof(BonusManager).GetField("o1n", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
		foreach (int n in Enumerable.Range(2, 6))
		{
			BonusManager.playAnimations(n);
			Vector2[] uv = number.GetComponent<MeshFilter>().mesh.uv;
			Assert.Equal(.25f, uv.Max(v => v.x) - uv.Min(v => v.x));
		}
	}

	/// <summary>Job 18: a beaten puzzle time shows "best time", then "well done"; the tap saves the time, unlocks and goes to level select. Arcade adds the score and loads the next level.</summary>
	[Fact]
	public void WinningShowsWellDoneAndATapGoesOn()
	{
		Game g = new Game();
		PlayerPrefs.SetInt("levelTime0", 3599);
		g.Puzzle(0).Move(30, 31);
		Assert.Contains("you win", g.Said());
		Assert.Equal("bestTime wellDone", Shown(g, 250));
		int time = Mathf.RoundToInt(gameplay.instance.Seconds);
		g.Do("tap 384 512", "wait 60");
		Assert.Equal(time, PlayerPrefs.GetInt("levelTime0"));
		Assert.Equal(1, PlayerPrefs.GetInt("unlockedLevelPuzzle"));
		Assert.NotNull(GameObject.Find("arcademenu"));

		g = Arcade(0).Move(30, 31);
		Assert.Equal("wellDone", Shown(g, 150));
		time = Mathf.RoundToInt(gameplay.instance.Seconds);
		g.Do("tap 384 512", "wait 60");
		Assert.Equal(3618f - time, PlayerPrefs.GetFloat("arcadeScore"));
		Assert.Equal(Cells("3-1"), g.Board());
	}

	/// <summary>Job 19: puzzle shows "no way out" or "too many moves" then "press back" (the arrow), and "no more time" at 59:59, whose tap restarts; arcade shows "try again", whose tap restarts.</summary>
	[Fact]
	public void LosingShowsWhyAndOffersAWayBack()
	{
		Game g = new Game().Puzzle(16);
		int[] start = g.Board();
		g.Move(8, 15);
		Assert.Contains("you lose", g.Said());
		Assert.Equal("noWayOut pressBackButton", Shown(g, 200));
		Assert.Equal(start, Tap(g, "arrow").Board());
		g.Move(35, 36).Move(35, 36);
		Assert.Equal("tooManyMoves pressBackButton", Shown(g, 200));
		Tap(g, "arrow");
		gameplay.instance.timerC = 3598.6f; // the clock after an hour of play
		Assert.Equal("noMoreTime", Shown(g, 150));
		g.Do("tap 384 512", "wait 5");
		Assert.True(gameplay.ufoFlying);
		Assert.Equal("0", gameplay.instance.currentTime);

		g = Arcade(16).Move(8, 15);
		Assert.Equal("noWayOut tryAgain", Shown(g, 200));
		g.Do("tap 384 512", "wait 150");
		Assert.Equal(start, g.Board());
		Assert.Equal(0, gameplay.gameplayScore);
	}

	/// <summary>Job 20: the arrow brings back the board, the arcade score and the puzzle's moves left.</summary>
	[Fact]
	public void UndoBringsBackTheBoardTheScoreAndTheMoves()
	{
		Game g = Arcade(16);
		int[] start = g.Board();
		g.Move(1, 0);
		Assert.Equal("9", Game.Read(gameplay.timer));
		Tap(g, "arrow");
		Assert.Equal(start, g.Board());
		Assert.Equal("0", Game.Read(gameplay.timer));

		g = new Game().Puzzle(21).Move(42, 43);
		Assert.Equal("1 move left", Game.Read(Field<NumberText>("movesCounter")));
		Tap(g, "arrow");
		Assert.Equal(Cells("7-2"), g.Board());
		Assert.Equal("2 moves left", Game.Read(Field<NumberText>("movesCounter")));
	}

	/// <summary>Job 21: the restart button starts the level again.</summary>
	[Fact]
	public void RestartStartsTheLevelAgain()
	{
		Game g = new Game().Puzzle(21).Move(42, 43);
		Assert.NotEqual(Cells("7-2"), g.Board());
		Tap(g, "restart", 150);
		Assert.Equal(Cells("7-2"), g.Board());
		Assert.Equal("you have 2 moves", Game.Read(Field<NumberText>("movesCounter")));
		Assert.Empty(gameplay.undoList);
	}

	/// <summary>Job 25: the puzzle clock counts seconds, and the moves left and the best time take turns in the middle.</summary>
	[Fact]
	public void PuzzleClockRunsAndMovesLeftAlternateWithTheBestTime()
	{
		Game g = new Game();
		PlayerPrefs.SetInt("levelTime21", 75);
		g.Puzzle(21).Move(42, 43);
		int t = int.Parse(Game.Read(gameplay.timer));
		Assert.Equal(string.Join(" ", Enumerable.Range(t, 4)), Seq(g, 90, () => Game.Read(gameplay.timer)));
		Assert.Equal("1 move left", Game.Read(Field<NumberText>("movesCounter")));
		Assert.Equal("best time: 1:15", Game.Read(Field<NumberText>("bestTimeText")));
		string centre = Seq(g, 450, () => Field<NumberText>("movesCounter").getPos().x == 0 ? "moves" : Field<NumberText>("bestTimeText").getPos().x == 0 ? "best" : "");
		Assert.Equal("moves best moves", centre);
	}
}
