using UnityEngine;
using Xunit;

/// <summary>The main menu (scene mainmenu), played by taps on its buttons.</summary>
public class MainMenuTests
{
	/// <summary>A new install with the menu slid in.</summary>
	static Game Menu() { return new Game().Do("wait 60"); }

	/// <summary>The menu's first button with this tag.</summary>
	static Button3d B(string tag) { return mainmenu.instance.buttons.Find(b => b.tag == tag); }

	/// <summary>The first start gives 5 hints, music 60 and sound 70; a later start keeps what the player changed.</summary>
	[Fact]
	public void FirstStartGivesHintsAndVolumesOnce()
	{
		Game g = new Game();
		Assert.Contains("0.6", g.Said());
		Assert.Equal(5, staticvars.hints());
		Assert.Equal(0.6f, mainmenu.mainMusic.volume);
		Assert.Equal(0.7f, mainmenu.sfxSource.volume);
		staticvars.setHints(2);
		staticvars.setMusicVolume(30);
		Host.Start(PlayerPrefs.file);
		g.Do("wait 2");
		Assert.Equal(2, staticvars.hints());
		Assert.Equal(0.3f, mainmenu.mainMusic.volume);
		Assert.Equal(0.7f, mainmenu.sfxSource.volume);
	}

	/// <summary>The arcade button plays the tutorial until it has been played, then the arcade level.</summary>
	[Fact]
	public void ArcadeButtonStartsTheTutorialThenArcade()
	{
		Game g = Menu().Tap(B("arcadeMenuButton"), 70);
		Assert.NotNull(GameObject.Find("gameplay"));
		Assert.Null(GameObject.Find("mainmenu"));
		Assert.Equal("arcade", staticvars.gameMode);
		Assert.Equal("arcade", staticvars.tutorialStartedFrom());
		Assert.Equal("T1", levels.currentlevelName);
		staticvars.setTutorialPlayed(1);
		Application.LoadLevel("mainmenu");
		g.Do("wait 60").Tap(B("arcadeMenuButton"), 70);
		Assert.NotNull(GameObject.Find("gameplay"));
		Assert.Equal("", staticvars.tutorialStartedFrom());
		Assert.Equal(sortedLevels.levelNames[0], levels.currentlevelName);
	}

	/// <summary>The puzzle button opens arcademenu: the tutorial start screen, and level select once it has been played.</summary>
	[Fact]
	public void PuzzleButtonOpensTheLevelMenu()
	{
		Game g = Menu().Tap(B("puzzleMenuButton"), 70);
		Assert.NotNull(GameObject.Find("arcademenu"));
		Assert.Null(GameObject.Find("mainmenu"));
		Assert.Equal("puzzle", staticvars.gameMode);
		Assert.Equal("puzzle", staticvars.tutorialStartedFrom());
		staticvars.setTutorialPlayed(1);
		Application.LoadLevel("mainmenu");
		g.Do("wait 60").Tap(B("puzzleMenuButton"), 70);
		Assert.NotNull(GameObject.Find("arcademenu"));
		Assert.Equal("", staticvars.tutorialStartedFrom());
	}

	/// <summary>Options slides in; a tap on a slider sets, shows and saves that volume; mute saves; ✕ slides the panel away.</summary>
	[Fact]
	public void OptionsSetsVolumesAndMutesAndCloses()
	{
		Game g = Menu().Tap(B("optionsButton"), 60);
		Button3d music = B("volumeScroll"), sfx = B("sfxvolumeScroll");
		Assert.Equal(0f, music.getY(), 1);
		g.Tap(music.getPos() + new Vector3(music.getScaleX() / 2, 0, 0));
		Assert.Equal(0.75f, staticvars.getMusicVolume(), 3);
		Assert.Equal(0.75f, mainmenu.mainMusic.volume, 3);
		Assert.Equal(music.getX() + music.getScaleX() / 2, music.volumeBar.getX(), 1);
		g.Tap(sfx.getPos() - new Vector3(sfx.getScaleX() / 2, 0, 0));
		Assert.Equal(0.25f, staticvars.getSFXVolume(), 3);
		Assert.Equal(0.25f, mainmenu.sfxSource.volume, 3);
		g.Tap(B("muteMusic"));
		Assert.True(staticvars.musicMuted());
		Assert.Equal(0.01f, mainmenu.mainMusic.volume);
		g.Tap(B("muteMusic"));
		Assert.False(staticvars.musicMuted());
		g.Tap(B("xMenu"), 60);
		Assert.True(music.getY() > Screen.height / 2);
		Assert.Equal(90f, B("arcadeMenuButton").getY(), 1);
	}

	/// <summary>Help opens page one, its arrow turns to page two, and page two's ✕ closes it.</summary>
	[Fact]
	public void HelpTurnsToPageTwoAndCloses()
	{
		Game g = Menu().Tap(B("helpButton"), 60);
		Button3d x1 = B("helpXMenu"), x2 = B("help2XMenu");
		Assert.Equal(80f, x1.getY(), 1);
		Assert.True(x2.getY() > Screen.height / 2);
		g.Tap(B("nextHelp"), 60);
		Assert.True(x1.getY() > Screen.height / 2);
		Assert.Equal(80f, x2.getY(), 1);
		g.Tap(x2, 60);
		Assert.True(x2.getY() > Screen.height / 2);
		Assert.Equal(90f, B("arcadeMenuButton").getY(), 1);
	}

	/// <summary>The board opens the credits, whose link button opens the studio's address; ✕ closes them.</summary>
	[Fact]
	public void CreditsOpenTheStudioLinkAndClose()
	{
		Game g = Menu().Tap(B("credits"), 60);
		Button3d x = B("creditsXMenu"), link = mainmenu.instance.buttons.FindLast(b => b.tag == "kb");
		Assert.Equal(80f, x.getY(), 1);
		g.Said();
		g.Tap(link);
		Assert.Contains("OpenURL: http://www.quarerel.example", g.Said());
		g.Tap(x, 60);
		Assert.True(x.getY() > Screen.height / 2);
		Assert.Equal(-340f, B("credits").getY(), 1);
	}

	/// <summary>Top score sends the saved arcade score and shows the leaderboard; the buttons come back after 4.5 s.</summary>
	[Fact]
	public void TopScoreSendsTheArcadeScore()
	{
		Game g = Menu();
		staticvars.saveArcadeScore(1234);
		g.Said();
		g.Tap(B("topScoreButton"));
		string said = g.Said();
		Assert.Contains("Heyzap: score 1234 sent to RZ2", said);
		Assert.Contains("Heyzap: leaderboards shown", said);
		Assert.True(B("arcadeMenuButton").getY() > Screen.height / 2);
		g.Do("wait 150");
		Assert.Equal(90f, B("arcadeMenuButton").getY(), 1);
	}

	/// <summary>More games opens the app wall; the buttons come back after 4.5 s.</summary>
	[Fact]
	public void MoreGamesOpensTheAppWall()
	{
		Game g = Menu();
		g.Said();
		g.Tap(B("MoreGamesButton"));
		Assert.Contains("TapForTap: app wall shown", g.Said());
		Assert.True(B("MoreGamesButton").getY() > Screen.height / 2);
		g.Do("wait 150");
		Assert.Equal(-211f, B("MoreGamesButton").getY(), 1);
	}

	/// <summary>Like us counts each tap; the fourth and later open the app wall.</summary>
	[Fact]
	public void LikeUsOpensTheAppWallFromTheFourthTap()
	{
		Game g = Menu().Tap(B("optionsButton"), 60);
		Button3d like = B("likeUs");
		g.Said();
		g.Tap(like).Tap(like).Tap(like);
		Assert.Equal(3, staticvars.fbClicked());
		Assert.DoesNotContain("app wall", g.Said());
		g.Tap(like);
		Assert.Equal(4, staticvars.fbClicked());
		Assert.Contains("TapForTap: app wall shown", g.Said());
	}

	/// <summary>Buy pro asks the store, which answers unpaid: no pro, no hints, no levels, the banner and the button stay.</summary>
	[Fact]
	public void BuyProUnpaidGrantsNothing()
	{
		Game g = Menu().Tap(B("optionsButton"), 60);
		g.Said();
		g.Tap(B("buyProVersion"));
		string said = g.Said();
		Assert.Contains("Purchase cancelled: " + InAppManager.productPro, said);
		Assert.DoesNotContain("banner removed", said);
		Assert.False(staticvars.getIsProVersion());
		Assert.Equal(5, staticvars.hints());
		Assert.Equal(0, PlayerPrefs.GetInt("unlockedLevelPuzzle"));
		Assert.True(B("buyProVersion").enabled);
	}

	/// <summary>The logo zooms in, clouds drift, the bug and the UFO fly, and a tap pushes the UFO away from the tapped side.</summary>
	[Fact]
	public void BackgroundMovesAndATapPushesTheUfo()
	{
		Game g = new Game();
		Button3d logo = Game.Field<Button3d>(mainmenu.instance, "Logo");
		Button3d ufo = B("ufo"), bug = staticvars.bugs[0], cloud = staticvars.clouds[0];
		float zoom = logo.getFullScale().x;
		Vector3 u = ufo.getPos(), b = bug.getPos(), c = cloud.getPos();
		g.Do("wait 30");
		Assert.InRange(logo.getFullScale().x, 1024, zoom - 1);
		Assert.True(ufo.getX() < u.x - 100);
		Assert.NotEqual(b, bug.getPos());
		Assert.NotEqual(c, cloud.getPos());
		Assert.Null(ufo.o.animation.playing);
		g.Tap(ufo.getPos() + new Vector3(64, 0, 0), 5);
		Assert.Equal("push left", ufo.o.animation.playing);
		g.Tap(ufo.getPos() - new Vector3(64, 0, 0), 5);
		Assert.Equal("push right", ufo.o.animation.playing);
	}
}
