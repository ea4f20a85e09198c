using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The public calls nothing in the game makes, called as a caller would on the running game.</summary>
public class PublicCallTests
{
	/// <summary>Job 27: findSolution gives a neighbour move of a muzzy on the board on screen, and playing it clears a one-move level; where no move scores, it still moves a muzzy, and the random fallback stays on the grid. The scores rule out a move that leaves one of the moved colour, and a muzzy pushed off a column falls to the bottom row.</summary>
	[Fact]
	public void FindSolutionGivesANeighbourMoveThatClearsTheBoard()
	{
		Game g = new Game().Puzzle(0);
		int[] m = AI.findSolution();
		int d = System.Math.Abs(m[0] - m[1]);
		Assert.True(d == 7 || d == 1 && m[0] / 7 == m[1] / 7);
		Assert.NotEqual(0, g.Board()[m[0]]);
		g.Said();
		g.Move(m[0], m[1], 120);
		Assert.Contains("you win", g.Said());

		g = RuleTests.Board(new Dictionary<int, int> { { 42, 1 }, { 44, 1 }, { 46, 1 } });
		Assert.NotEqual(0, g.Board()[AI.findSolution()[0]]);
		for (int i = 0; i < 20; i++)
		{
			int[] k = AI.randomMove();
			Assert.NotEqual(0, AI.prebuildPaths[k[4]][System.Array.IndexOf(k, 1)]);
		}
		Assert.Equal(3, AIMoves.testValues(42, 43));
		RuleTests.Board(new Dictionary<int, int> { { 42, 1 }, { 43, 2 }, { 36, 1 }, { 29, 1 }, { 44, 1 }, { 45, 2 }, { 46, 2 } });
		Assert.Equal(-9999, AI.checkForPriority(42)[0]);
		RuleTests.Board(new Dictionary<int, int> { { 43, 1 }, { 36, 2 }, { 37, 1 }, { 38, 1 }, { 47, 1 }, { 44, 2 }, { 45, 2 } });
		Assert.Equal(-10000, AI.checkForPriority(43)[3]);
		RuleTests.Board(new Dictionary<int, int> { { 33, 1 }, { 40, 2 }, { 47, 1 }, { 46, 1 }, { 44, 2 }, { 45, 2 } });
		Assert.Equal(1, AI.checkForPriority(33)[0]);
	}

	/// <summary>Job 28: a Level reads its file and counts the muzzies and colours of the board the game shows; priority = colours + muzzies / 2 + moves / 5.</summary>
	[Fact]
	public void LevelCountsTheBoardAndSetsThePriority()
	{
		int k = System.Array.FindIndex(sortedLevels.hints, h => h.Length > 2);
		int[] board = new Game().Puzzle(k).Board();
		Level l = new Level(k, sortedLevels.levelNames[k]);
		int muzzies = board.Count(c => c > 0), colours = board.Where(c => c > 0).Distinct().Count();
		Assert.Equal(board, l.map);
		Assert.Equal(muzzies, l.muzzyCount);
		Assert.Equal(colours, l.colorCount);
		Assert.Equal(board.Count(c => c == 2), l.red);
		Assert.Equal(sortedLevels.hints[k].Length, l.moves);
		Assert.Equal(colours + muzzies / 2 + sortedLevels.hints[k].Length / 5, l.priority);
	}

	/// <summary>Job 29: TopScore shows its four score lines, one under another 70 apart.</summary>
	[Fact]
	public void TopScoreLaysOutTheScoreLines()
	{
		new Game();
		TopScore t = new TopScore();
		Assert.Equal(TopScore.readScores(), t.scores.Select(Game.Read));
		Assert.Equal(new[] { -40f, -110f, -180f, -250f }, t.scores.Select(s => s.getY()));
	}

	/// <summary>Job 30: level names sort by their numbers, not as text.</summary>
	[Fact]
	public void StringComparerOrdersLevelNamesByTheirNumbers()
	{
		string[] names = { "15-1", "1-1", "7-1", "13-1", "3-1" };
		System.Array.Sort(names, new stringComparer());
		Assert.Equal(new[] { "1-1", "3-1", "7-1", "13-1", "15-1" }, names);
	}

	/// <summary>Job 31: a billboard shows the result it is made with; setType changes it and getType tells it.</summary>
	[Fact]
	public void BillboardTellsItsType()
	{
		new Game();
		billboard b = new billboard(new Vector3(0, 100, -3), "wellDone");
		Assert.Equal("wellDone", b.getType());
		Assert.Equal(new Vector3(0, 100, -3), b.getObject().transform.position);
		b.setType("tooManyMoves");
		Assert.Equal("tooManyMoves", b.getType());
		Assert.Equal(Resources.Load("billboards2"), b.getObject().renderer.material.mainTexture);
		b.setType("tryAgain");
		Assert.Equal("none", b.getType());
	}

	/// <summary>Job 32: NewGame on a scene object prints the pointer every frame.</summary>
	[Fact]
	public void NewGameLogsThePointerEveryFrame()
	{
		Game g = new Game();
		new GameObject("pointer").AddComponent<NewGame>();
		g.Said();
		g.Do("tap 100 200");
		Assert.Equal(3, g.Said().Split('\n').Count(l => l.Trim() == "(100.0, 200.0, 0.0)"));
	}
}
