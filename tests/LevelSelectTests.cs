using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The level select and start screens of scene arcademenu, reached as a player gets there.</summary>
public class LevelSelectTests
{
	/// <summary>Lets the main menu buttons come in, taps Puzzle and waits for arcademenu.</summary>
	static Game Select(Game g)
	{
		g.Do("wait 150");
		return g.Tap(mainmenu.instance.buttons.Find(b => b.tag == "puzzleMenuButton"), 90);
	}

	/// <summary>The texts on screen, read from their letters in the order they were made.</summary>
	static string[] Texts()
	{
		Texture2D[] abc = SpriteAtlases.textSprite;
		return Engine.objects.Where(o => o.renderer != null && abc.Contains(o.renderer.material.mainTexture)).GroupBy(o => o.transform.parent)
			.Select(l => new string(l.OrderBy(o => o.transform.position.x).Select(o => SpriteAtlases.chars[System.Array.IndexOf(abc, o.renderer.material.mainTexture)]).ToArray())).ToArray();
	}

	/// <summary>The first UV of the mark (played or lock) on level n's place in the pages of 7 rows by 4, or null.</summary>
	static Vector2? Mark(int n)
	{
		Vector3 at = new Vector3(new[] { -276, -96, 84, 264 }[n % 4] + 768 * (n / 28), 250 - 80 * (n % 28 / 4), -1);
		return Engine.objects.Where(o => Vector3.Distance(o.transform.position, at) < 1).Select(o => (Vector2?)o.GetComponent<MeshFilter>().mesh.uv[0]).FirstOrDefault();
	}

	/// <summary>Job 12: numbers up to the unlocked level, marks on the played ones, locks beyond; a pointer resting on a number plays no click; a swipe turns the page; a lock does nothing, a number starts its level.</summary>
	[Fact]
	public void LevelSelectPagesMarksAndStartsAReachableLevel()
	{
		Game g = new Game();
		staticvars.setTutorialInt(3);
		PlayerPrefs.SetInt("unlockedLevelPuzzle", 29);
		foreach (int k in new[] { 0, 1 }) { levels.setPuzzleLevel(k); levels.saveTime(60); }
		Select(g);
		Assert.Equal(Enumerable.Range(1, 30), arcademenu.instance.levelButtons.Select(t => int.Parse(t.Text)));
		Assert.NotNull(Mark(0));
		Assert.Equal(Mark(0), Mark(1));
		Assert.Null(Mark(2));
		Assert.Null(Mark(29));
		Assert.NotNull(Mark(30));
		Assert.NotEqual(Mark(0), Mark(30));
		Assert.Equal(Mark(30), Mark(sortedLevels.levelNames.Length - 1));
		Input.mousePosition = new Vector3(108, 762, 0);
		g.Do("wait 2");
		Assert.False(arcademenu.sfxSource.isPlaying);

		g.Said();
		g.Do("drag 700 150 100 150", "wait 120");
		Assert.Contains("right Arrow Pressed", g.Said());
		Assert.Equal(768f, Camera.main.transform.position.x);
		g.Do("tap 468 762", "wait 5");
		Assert.DoesNotContain("Starting New Game", g.Said());
		Assert.NotNull(GameObject.Find("arcademenu"));
		g.Do("tap 288 762", "wait 5");
		Assert.Contains("load:29", g.Said());
		Assert.NotNull(GameObject.Find("gameplay"));
		Assert.Equal(29, levels.getPuzzleLevel());
	}

	/// <summary>Job 13: the arcade start screen (arcade mode, tutorial played) shows the next level and the score; a tap plays that level.</summary>
	[Fact]
	public void ArcadeStartScreenShowsLevelAndScoreAndATapPlays()
	{
		Game g = new Game();
		staticvars.setTutorialInt(3);
		staticvars.gameMode = "arcade";
		PlayerPrefs.SetInt("unlockedLevel", 4);
		staticvars.saveArcadeScore(1234);
		Application.LoadLevel("arcademenu");
		g.Do("wait 30");
		Assert.Equal(new[] { "score", "tap to play", "1234", "level", "5" }, Texts());
		g.Do("tap 384 512", "wait 5");
		Assert.NotNull(GameObject.Find("gameplay"));
		Assert.Equal(4, levels.getArcadeLevel());
	}

	/// <summary>Job 14: before the tutorial is played the puzzle button leads to "tutorial N"; options open and close and a swipe turns no page; a tap plays that tutorial level.</summary>
	[Fact]
	public void TutorialStartScreenShowsTheTutorialLevelAndATapPlaysIt()
	{
		Game g = new Game();
		staticvars.setTutorialInt(1);
		Select(g);
		Assert.Equal(new[] { "tap to play", "level", "tutorial 2" }, Texts());
		g.Said();
		g.Tap(arcademenu.buttons.Find(a => a.tag == "options"), 60).Tap(arcademenu.buttons.Find(a => a.tag == "xMenu"), 90).Do("drag 700 900 100 900", "wait 30");
		Assert.DoesNotContain("Exception", g.Said());
		Assert.Equal(0f, Camera.main.transform.position.x);
		g.Do("tap 384 512", "wait 5");
		Assert.NotNull(GameObject.Find("gameplay"));
		Assert.Equal("T3", levels.currentlevelName);
	}

	/// <summary>Job 15: the options panel comes down; the volume bar, a mute, like us and buy pro act; back goes to the main menu.</summary>
	[Fact]
	public void OptionsSetVolumeAndMuteCountLikesAndGoBack()
	{
		Game g = new Game();
		staticvars.setTutorialInt(3);
		Select(g);
		System.Func<string, Button3d> b = tag => arcademenu.buttons.Find(a => a.tag == tag);
		g.Tap(b("options"), 60);
		Assert.Equal(-160f, b("backToMainMenu").getY(), 1);
		g.Said();
		g.Tap(b("volumeScroll"), 5).Tap(b("muteSfx"), 5).Tap(b("likeUs"), 5).Tap(b("buyProVersion"), 5);
		Assert.Equal(0.5f, staticvars.getMusicVolume(), 2);
		Assert.True(staticvars.sfxMuted());
		Assert.Equal(1, staticvars.fbClicked());
		Assert.Contains("Purchase cancelled: " + InAppManager.productPro, g.Said());
		g.Tap(b("backToMainMenu"), 5);
		Assert.NotNull(GameObject.Find("mainmenu"));
	}
}
