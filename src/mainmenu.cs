/*
 * Runs the main menu scene. Awake sets up the store handler and ads. Start builds the menu's
 * Button3d objects from scaled positions, groups them under parent panels and starts the music.
 * OnGUI turns mouse input into checkButtons calls. Update plays the animations and, after a short
 * delay, loads the chosen mode's scene. The buttons list is shared: Update walks it to animate and
 * checkButtons walks it to hit-test. gamePaused blocks the main buttons while a panel or
 * leaderboard is up, and the static load flags are set by a tap and read by Update.
 */
using UnityEngine; // this is because we need it for MonoBehavior class
using System.Collections.Generic;
using System;

public class mainmenu : MonoBehaviour {

	/// <summary>
	/// Set on press and cleared on release or once a tap has been handled; checkButtons runs only
	/// while it is true.
	/// </summary>
	private bool mouseDown;
	private Button3d optionsMenu;
	private Button3d xMenu;
	private Button3d musicVolumeBar;
	private Button3d sfxVolumeBar;
	private Button3d creditsPanel;
	private Button3d fb;
	private Button3d cfb;
	private Button3d kb;
	private Button3d muteMusic;
	private Button3d muteSfx;
	private Button3d ufo;
	private Button3d Logo;
	private Button3d t;
	private Button3d tb;

	private Button3d helpMenu1;
	private Button3d helpMenu2;

	private Button3d buyProVersion;
	private TopScore topScore;

	/// <summary>
	/// Update animates and checkButtons hit-tests only what is in this list; objects left out, such
	/// as the ropes and Logo, move only with their parent or through direct calls.
	/// </summary>
	public List<Button3d> buttons = new List<Button3d>();

	/// <summary>
	/// Handed to ufo.targetList in Start as the points the background UFO flies between.
	/// </summary>
	private Vector2[] ufoPosList = new Vector2[12];

	/// <summary>
	/// Static, so they outlive a scene load; Start resets them, or a return to this scene would
	/// still act on the earlier choice.
	/// </summary>
	private static bool loadPuzzleMenu = false;
	private static bool loadArcadeMenu = false;

	/// <summary>
	/// Filled in Start from the scale factors; the topScore and tabla pairs are what
	/// animateDefaultButtonsUp and animateDefaultButtonsDown swap between.
	/// </summary>
	private static Vector3 arcadePos;
	private static Vector3 arcadeAnimate;
	private static Vector3 puzzlePos;
	private static Vector3 puzzleAnimate;
	private static Vector3 duelPos;
	private static Vector3 duelAnimate;
	private static Vector3 optionsMenuPos;
	private static Vector3 optionsMenuAnimate;
	private static Vector3 helpMenuPos;
	private static Vector3 helpMenuAnimate;
	private static Vector3 MoreGamesAnimate;
	private static Vector3 topScorePos;
	private static Vector3 topScoreAnimate;
	private static Vector3 rightRopePos;
	private static Vector3 leftRopePos;

	private static Vector3 tablaPos;
	private static Vector3 tablaAnimate;

	private static Vector3 mvolumeLabelPos;
	private static Vector3 msvolumeLabelPos;
	private static Vector3 msvolumeLabelAnimate;
	private static Vector3 svolumeLabelPos;
	private static Vector3 svolumeLabelAnimate;

	private static Vector3 muteMusicPos;
	private static Vector3 muteMusicAnimate;
	private static Vector3 muteSfxPos;
	private static Vector3 muteSfxAnimate;

	/// <summary>
	/// The two rope positions that every panel's rope pair is built at.
	/// </summary>
	private static Vector3[] konopciZaTablu = new Vector3[2];

	/// <summary>
	/// Time.time of the mode tap; Update waits from this moment before loading the next scene.
	/// </summary>
	private float loadMenuTime;
	/// <summary>
	/// Set when a press arrives while mouseDown is still true, and cleared on release; it blocks
	/// tap actions, but the volume sliders still track.
	/// </summary>
	private bool holdingMouse = false;
	/// <summary>
	/// Plays the click clip; static so it stays reachable as mainmenu.sfxSource.
	/// </summary>
	public static AudioSource sfxSource;

	public bool moused;

	public bool gamePaused = false;
	/// <summary>
	/// Both clips load through Resources.Load when the class is first initialised, so the paths are
	/// relative to a Resources folder.
	/// </summary>
	private static AudioClip clickSound			 	= (AudioClip)Resources.Load("sounds/click_new");
	public static  AudioClip mainMusicClip 		 	= (AudioClip)Resources.Load("sounds/menutheme");


	public static AudioSource mainMusic;

	/// <summary>
	/// Copied once, when the component is created; when true, the Buy Pro button grants pro locally
	/// and skips the store.
	/// </summary>
	private bool purchaseTest = gameplay.purchaseTest;

	public static mainmenu instance;

	/// <summary>
	/// World point under the mouse, refreshed on every OnGUI call and read by checkButtons.
	/// </summary>
	private Vector3 pos;


	/// <summary>
	/// Creates a new white directional light each time it is called; Start calls it once per scene
	/// load.
	/// </summary>
	public static void setupLights(){
		GameObject theLightGameObject = new GameObject("The Light");
		theLightGameObject.AddComponent<Light>();
		theLightGameObject.light.color = Color.white;
		theLightGameObject.transform.position = new Vector3(0,0,1);
		theLightGameObject.light.type = LightType.Directional;
	}

	void Awake(){
		// The first menu load adopts the scene's UnibillHandler and keeps it across scenes. On
		// later loads the scene brings a fresh copy, which is destroyed so only the kept one
		// remains. The kept one is renamed, so the name finds only the fresh copy.
		if (InAppManager.UnibillHandler == null)
		{
			InAppManager.UnibillHandler = GameObject.Find("UnibillHandler");
			InAppManager.UnibillHandler.name = "UnibillHandler kept";
		}
		else
		{
			Destroy (GameObject.Find("UnibillHandler"));
		}
		// Runs on every load so that the kept handler, and never the destroyed copy, survives the
		// next scene change.
		DontDestroyOnLoad(InAppManager.UnibillHandler);

		// On the Amazon platform the three product ids are replaced with that store's ids before
		// any purchase can use them.
		if (staticvars.platform == staticvars.PLATFORM_AMAZON)
		{
			InAppManager.product10Hints = "com.quarerel.movethemuzzy.10hints";
			InAppManager.product25Hints = "com.quarerel.movethemuzzy.25hints";
			InAppManager.productPro		= "com.quarerel.movethemuzzy.pro";
		}

		TapForTap.initialize("YOUR_TAPFORTAP_API_KEY");

		// Cached in staticvars so Start, the banner and the Buy Pro button all read one value.
		staticvars.isProVersion = staticvars.getIsProVersion();
		
		if (!staticvars.isProVersion)
		{	
			showTapForTapBanner();
		}

		// Prepared for free and pro users alike, since More Games and Like Us both open the app
		// wall.
		TapForTap.PrepareAppWall();
	}


	private static void showTapForTapBanner()
	{
		TapForTap.CreateAdView(TapForTapVerticalAlignment.Bottom, TapForTapHorizontalAlignment.Center);
	}
	
	private static void hideTapForTapBanner()
	{
		
		TapForTap.RemoveAdView();
	}

	// Use this for initialization
	void Start () {
		// Lets other code reach this scene's menu through mainmenu.instance.
		instance = this;


		if (staticvars.platform == staticvars.PLATFORM_AMAZON)
		{
			GameCircle.init (false);
		}

		// When defaultHintsAdded reports 0, the flag is set and the volumes take defaults of 60
		// and 70, on the same 0–100 scale the slider code writes.
		if(staticvars.defaultHintsAdded() == 0)
		{
			staticvars.setDefaultHintsAdded();
			staticvars.setMusicVolume(60f);
			staticvars.setSFXVolume(70f);
		}
		staticvars.createMesh();	//meshes are created in a staticvars.cs class
		staticvars.loadTextures();

		// An orthographic size of half the screen height makes one world unit equal one pixel, so
		// world x and y are pixel offsets from the screen centre.
		GameObject.Find("Main Camera").camera.orthographicSize = Screen.height/2;
		GameObject.Find("background").guiTexture.texture = staticvars.getRandomBackground();
		print(staticvars.getMusicVolume());
		// Must run before the positions below, since every one of them is multiplied by
		// scaleFactorX or scaleFactorY.
		staticvars.setScaleFactor();

		sfxSource = gameObject.AddComponent("AudioSource") as AudioSource;
		sfxSource.clip = clickSound;
		sfxSource.volume = staticvars.getSFXVolume();

		/// INITIALISE OBJECT POSITIONS AND ANIMATION POSITIONS
		#region
		arcadeAnimate		= new Vector3(-200 * staticvars.scaleFactorX, 375 * staticvars.scaleFactorY, 1);
		// The main buttons stack at x = -200, from y 375 down to 74, about 75 scaled units apart.
		puzzleAnimate 		= new Vector3(-200 * staticvars.scaleFactorX, 300 * staticvars.scaleFactorY, 1);
		optionsMenuAnimate = new Vector3(-200 * staticvars.scaleFactorX, 225 * staticvars.scaleFactorY, 1);
		helpMenuAnimate 	   = new Vector3(-200 * staticvars.scaleFactorX, 150 * staticvars.scaleFactorY, 1);

		MoreGamesAnimate   = new Vector3(-200 * staticvars.scaleFactorX, 74 * staticvars.scaleFactorY, 1);
		

		topScorePos 		= new Vector3(-200 * staticvars.scaleFactorX, -285 * staticvars.scaleFactorY, 1);
		topScoreAnimate 	= new Vector3(-200 * staticvars.scaleFactorX, 640 * staticvars.scaleFactorY, 1);
		rightRopePos 		= new Vector3(-96 * staticvars.scaleFactorX, 512 * staticvars.scaleFactorY, 1);
		leftRopePos 		= new Vector3(-304 * staticvars.scaleFactorX, 512 * staticvars.scaleFactorY, 1);
		tablaPos 			= new Vector3(200 * staticvars.scaleFactorX, -340 * staticvars.scaleFactorY, 150);
		tablaAnimate 		= new Vector3(200 * staticvars.scaleFactorX, -750 * staticvars.scaleFactorY, 1);

		mvolumeLabelPos 	= new Vector3(0 * staticvars.scaleFactorX, 0 * staticvars.scaleFactorX, -1);
		msvolumeLabelPos 	= new Vector3(0 * staticvars.scaleFactorX, 0 * staticvars.scaleFactorX, 0);
		svolumeLabelPos 	= new Vector3(0 * staticvars.scaleFactorX, -78 * staticvars.scaleFactorX, -1);
		muteMusicPos 		= new Vector3(-150 * staticvars.scaleFactorX, 0 * staticvars.scaleFactorX, -1);
		muteSfxPos 			= new Vector3(-150 * staticvars.scaleFactorX, -78 * staticvars.scaleFactorX, -1);
		konopciZaTablu[0] 	= new Vector3(-200 * staticvars.scaleFactorX, 500 * staticvars.scaleFactorX, 450);
		konopciZaTablu[1] 	= new Vector3(200 * staticvars.scaleFactorX, 500 * staticvars.scaleFactorX, 450);
		#endregion
		//// create menu buttons
		#region
		//------------------------------------------------Create Buttons-------------------------------
		Button3d b = new Button3d(arcadeAnimate);
		b.setUV(staticvars.ARCADE_MENU_BUTTON);
		buttons.Add(b);
		// checkButtons tells buttons apart only by comparing these tag strings, so a tag must
		// match its check exactly.
		b.tag = "arcadeMenuButton";
		
		
		Button3d bM = new Button3d(puzzleAnimate);
		bM.setUV(staticvars.PUZZLE_BUTTON);
		buttons.Add(bM);
		bM.tag = "puzzleMenuButton";
		
		Button3d oM = new Button3d(optionsMenuAnimate);
		oM.setUV(staticvars.OPTIONS_BUTTON);
		oM.tag = "optionsButton";
		buttons.Add(oM);
		
		Button3d hM = new Button3d(helpMenuAnimate);
		hM.setUV(staticvars.HELP_BUTTON);
		buttons.Add(hM);
		hM.tag = "helpButton";
		
		Button3d MG = new Button3d(MoreGamesAnimate);
		MG.setUV(staticvars.MORE_GAMES);
		buttons.Add(MG);
		MG.tag = "MoreGamesButton";
		
		// t is built at y 0 so that the buttons parented below keep their given y values as
		// offsets from it, because setting transform.parent in Unity keeps world position.
		t = new Button3d(new Vector3(topScorePos[0], 0, topScorePos[2]));
		t.setUV(staticvars.TOP_SCORE_BUTTON);
		t.tag = "topScoreButton";
		buttons.Add(t);

		Button3d rr = new Button3d(rightRopePos);
		rr.setUV(staticvars.ROPE_TEXTURE);
		Button3d lr = new Button3d(leftRopePos);
		lr.setUV(staticvars.ROPE_TEXTURE);

		// The ropes and the main buttons become children of t, so moving t carries the whole
		// column.
		lr.getObject().transform.parent = t.getObject().transform;
		rr.getObject().transform.parent = t.getObject().transform;

		hM.o.transform.parent = t.getObject().transform;
		oM.o.transform.parent = t.getObject().transform;
		MG.o.transform.parent = t.getObject().transform;

		b.o.transform.parent = t.getObject().transform;
		bM.o.transform.parent = t.getObject().transform;


		// This is the same pair of calls as animateDefaultButtonsDown, giving the startup move of
		// the column.
		t.setPos(topScorePos);
		t.animate(topScoreAnimate);
		buttons.Add(t);

		// Logo starts at 6000 scale; Update shrinks it toward targetScale each frame.
		Logo = new Button3d(new Vector3(0, 300 * staticvars.scaleFactorY, -500));
		Logo.setUV(staticvars.LOGO);
		Logo.setScale(new Vector3(6000 * staticvars.scaleFactorY, 6000 * staticvars.scaleFactorY, 500));
		Logo.targetScale = new Vector3(1024 * staticvars.scaleFactorX, 512 * staticvars.scaleFactorX, 500);
		Logo.tag = "logo";

		// The credits board; tapping it opens creditsPanel.
		tb = new Button3d(tablaPos);
		tb.setUV(staticvars.TABLA);
		tb.animate(tablaAnimate);
		tb.tag = "credits";
		buttons.Add(tb);

		Button3d hintButton = new Button3d(new Vector3(484 * staticvars.scaleFactorX, -212 * staticvars.scaleFactorX, -1));
		hintButton.setUV(staticvars.HINT_BUTTONH);
		buttons.Add(hintButton);

		hintButton.getObject().GetComponent<MeshFilter>().mesh.uv = SpriteAtlases.volumeBox;
		staticvars.choseBug();
		
		Button3d grass = new Button3d(new Vector3(0,0,0));
		grass.setUV (staticvars.GRASS1);
		buttons.Add(grass);
		// -Screen.height/2 is the bottom edge of the view, given the orthographic size set above,
		// so the grass sits 128 scaled units above it.
		grass.o.transform.position = new Vector3(0, -Screen.height/2 + 128*staticvars.scaleFactorX, -1);
		grass.animate(new Vector3(0, -650 * staticvars.scaleFactorY,-1));
		#endregion

		///create Options menu sliders
		#region
		Button3d mvl = new Button3d(mvolumeLabelPos);
		mvl.setUV(staticvars.VOLUME_BAR);
		Button3d msl = new Button3d(msvolumeLabelPos);
		msl.setUV(staticvars.VOLUME_SCROLL);
		// Links the scroll knob to its bar, so enabling the knob's volumeBar in checkButtons
		// reaches the bar.
		msl.volumeBar = mvl;
		msl.setVolume(staticvars.getMusicVolume());
		buttons.Add(msl);
		msl.tag = "volumeScroll";
		// Kept so checkButtons can redraw the music slider after any volume or mute change.
		musicVolumeBar = msl;
		buttons.Add(mvl);
		buttons.Add(msl);

		
		muteMusic = new Button3d(muteMusicPos);
		buttons.Add(muteMusic);
		muteMusic.tag = "muteMusic";
		muteMusic.mutePressed();
		muteMusic.mutePressed();
		
		muteSfx= new Button3d(muteSfxPos);
		buttons.Add(muteSfx);
		muteSfx.tag = "muteSfx";
		muteSfx.mutePressed();
		muteSfx.mutePressed();
		
		
		Button3d svl = new Button3d(svolumeLabelPos);
		svl.setUV(staticvars.VOLUME_BAR);
		// The SFX knob and bar share one position, as the music pair does.
		Button3d ssl = new Button3d(svolumeLabelPos);
		ssl.setUV(staticvars.VOLUME_SCROLL);
		ssl.volumeBar = svl;
		ssl.setVolume(staticvars.getSFXVolume());
		buttons.Add(ssl);
		ssl.tag = "sfxvolumeScroll";
		sfxVolumeBar = ssl;

		fb = new Button3d(new Vector3(0 * staticvars.scaleFactorX, -228 *staticvars.scaleFactorX, 95));
		fb.setUV(staticvars.LIKE_US);
		fb.tag = "likeUs";
		buttons.Add(fb);
		
		kb = new Button3d(new Vector3(0 * staticvars.scaleFactorX, -288 * staticvars.scaleFactorX, 95));
		kb.setUV(staticvars.KB);
		kb.tag = "kb";
		buttons.Add(kb);
		
		xMenu = new Button3d(new Vector3(210*staticvars.scaleFactorX, 80*staticvars.scaleFactorX, -3));
		xMenu.setUV(staticvars.X);
		buttons.Add(xMenu);
		xMenu.tag = "xMenu";

		optionsMenu = new Button3d(new Vector3(0, -128 * staticvars.scaleFactorX, 100));
		optionsMenu.setUV(staticvars.OPTIONS_MENU);
		// Stays disabled until the Options button enables it.
		optionsMenu.disableButton();
		buttons.Add(optionsMenu);

		// The ropes are not in buttons; each pair moves only through the panel it is parented to
		// below.
		Button3d rrr = new Button3d(konopciZaTablu[0]);
		rrr.setUV(staticvars.ROPE_TEXTURE);
		Button3d ll = new Button3d(konopciZaTablu[1]);
		ll.setUV(staticvars.ROPE_TEXTURE);

		Button3d rrr1 = new Button3d(konopciZaTablu[0]);
		rrr1.setUV(staticvars.ROPE_TEXTURE);
		Button3d ll1 = new Button3d(konopciZaTablu[1]);
		ll1.setUV(staticvars.ROPE_TEXTURE);
		Button3d rrr2 = new Button3d(konopciZaTablu[0]);
		rrr2.setUV(staticvars.ROPE_TEXTURE);
		Button3d ll2 = new Button3d(konopciZaTablu[1]);
		ll2.setUV(staticvars.ROPE_TEXTURE);



		helpMenu1 = new Button3d(new Vector3(0, -128 * staticvars.scaleFactorX, 100));
		helpMenu1.setHelp1UV();
		buttons.Add(helpMenu1);

		Button3d helpxMenu = new Button3d(new Vector3(210*staticvars.scaleFactorX, 80*staticvars.scaleFactorX, -3));
		helpxMenu.setUV(staticvars.X);
		buttons.Add(helpxMenu);
		helpxMenu.tag = "helpXMenu";

		Button3d nextHelpMenu = new Button3d(new Vector3(210*staticvars.scaleFactorX, -330*staticvars.scaleFactorX, -3));
		nextHelpMenu.setNextHelpArrowUV();
		buttons.Add(nextHelpMenu);
		nextHelpMenu.tag = "nextHelp";

		rrr2.getObject().transform.parent = helpMenu1.getObject().transform;
		ll2.getObject().transform.parent = helpMenu1.getObject().transform;
		helpxMenu.getObject().transform.parent = helpMenu1.getObject().transform;
		nextHelpMenu.getObject().transform.parent = helpMenu1.getObject().transform;

		// Children are attached before the panel is parked at y 1200, so they move there with it.
		helpMenu1.setPos(new Vector3(0, 1200 * staticvars.scaleFactorY, 100));


		Button3d rrr3rd = new Button3d(konopciZaTablu[0]);
		rrr3rd.setUV(staticvars.ROPE_TEXTURE);
		Button3d ll3rd = new Button3d(konopciZaTablu[1]);
		ll3rd.setUV(staticvars.ROPE_TEXTURE);

		helpMenu2 = new Button3d(new Vector3(0, -128 * staticvars.scaleFactorX, 100));
		helpMenu2.setHelp2UV();
		buttons.Add(helpMenu2);
		
		Button3d help2xMenu = new Button3d(new Vector3(210*staticvars.scaleFactorX, 80*staticvars.scaleFactorX, -3));
		help2xMenu.setUV(staticvars.X);
		buttons.Add(help2xMenu);
		help2xMenu.tag = "help2XMenu";

		rrr3rd.getObject().transform.parent = helpMenu2.getObject().transform;
		ll3rd.getObject().transform.parent = helpMenu2.getObject().transform;
		help2xMenu.getObject().transform.parent = helpMenu2.getObject().transform;

		helpMenu2.setPos(new Vector3(0, 1200 * staticvars.scaleFactorY, 100));

		// Add buy pro button if not pro version
		if(!staticvars.isProVersion )
		{
			buyProVersion = new Button3d(new Vector3(0 * staticvars.scaleFactorX, -168 *staticvars.scaleFactorX, 95));
			buyProVersion.setUV(staticvars.BUY_PRO_VERSION);
			buyProVersion.tag = "buyProVersion";
			buttons.Add(buyProVersion);
			// Parented to optionsMenu, so it appears only inside the options panel.
			buyProVersion.getObject().transform.parent = optionsMenu.getObject().transform;
		}
		//-------------------------------
		kb.getObject().transform.parent            = optionsMenu.getObject().transform;
		fb.getObject().transform.parent            = optionsMenu.getObject().transform;
		mvl.getObject().transform.parent           = optionsMenu.getObject().transform;
		msl.getObject().transform.parent           = optionsMenu.getObject().transform;
		ssl.getObject().transform.parent           = optionsMenu.getObject().transform;
		svl.getObject().transform.parent           = optionsMenu.getObject().transform;
		xMenu.getObject().transform.parent         = optionsMenu.getObject().transform;
		muteSfx.getObject().transform.parent       = optionsMenu.getObject().transform;
		muteMusic.getObject().transform.parent     = optionsMenu.getObject().transform;
		rrr.getObject().transform.parent           = optionsMenu.getObject().transform;
		ll.getObject().transform.parent            = optionsMenu.getObject().transform;
		
		//-------------------------
		optionsMenu.setPos(new Vector3(0, 1200 * staticvars.scaleFactorY, 100));
		#endregion
		/// create Credits panel
		#region
		creditsPanel = new Button3d(new Vector3(0, -128 * staticvars.scaleFactorX, 100));
		creditsPanel.setUV(staticvars.CREDITS_PANEL);
		buttons.Add(creditsPanel);
		
		Button3d creditsxMenu = new Button3d(new Vector3(210*staticvars.scaleFactorX, 80*staticvars.scaleFactorX, -3));
		creditsxMenu.setUV(staticvars.X);
		buttons.Add(creditsxMenu);
		creditsxMenu.tag = "creditsXMenu";
		
		// Uses the "kb" tag, so it runs the same action as the options panel's kb button.
		Button3d creditskb = new Button3d(new Vector3(128 * staticvars.scaleFactorX, -275 * staticvars.scaleFactorX, 95));
		creditskb.setUV(staticvars.KB);
		creditskb.tag = "kb";
		buttons.Add(creditskb);
		
		
		rrr1.getObject().transform.parent             = creditsPanel.getObject().transform;
		ll1.getObject().transform.parent              = creditsPanel.getObject().transform;
		creditsxMenu.getObject().transform.parent   = creditsPanel.getObject().transform;
		creditskb.getObject().transform.parent        = creditsPanel.getObject().transform;
		//--------------------------------------------
		creditsPanel.setPos(new Vector3(0, 1200 * staticvars.scaleFactorY, 100));
		#endregion

		/// Play menu music
		mainMusic = gameObject.AddComponent("AudioSource") as AudioSource;
		// Looping music on a second AudioSource on this object; its volume is set from the stored
		// setting once playback starts.
		mainMusic.clip = mainMusicClip;
		mainMusic.loop = true;
		mainMusic.Play();
		mainMusic.volume = staticvars.getMusicVolume();
		staticvars.loadClouds();
		// firstRun is static, so the text sprite is built once per app session and not again on
		// later menu loads.
		if(firstRun){
			firstRun = false;
			SpriteAtlases.createTextSprite();
		}

		loadPuzzleMenu = false;
		loadArcadeMenu = false;

		staticvars.textsList.Clear();
		
		/// initialise UFO FOR backgound animation
		#region
		ufo = new Button3d(new Vector3(528 * staticvars.scaleFactorX, 0 * staticvars.scaleFactorX, 400));
		ufo.setUV(staticvars.UFO);
		ufo.tag = "ufo";
		ufo.enabled = true;

		ufoPosList[0] = new Vector2(100 * staticvars.scaleFactorX, 100 * staticvars.scaleFactorY );
		ufoPosList[1] = new Vector2(30  * staticvars.scaleFactorX, 70  * staticvars.scaleFactorY );
		ufoPosList[3] = new Vector2(-800 * staticvars.scaleFactorX, 100 * staticvars.scaleFactorY );
		ufoPosList[4] = new Vector2(200 * staticvars.scaleFactorX, 300 * staticvars.scaleFactorY );
		ufoPosList[5] = new Vector2(300 * staticvars.scaleFactorX, 200 * staticvars.scaleFactorY );
		ufoPosList[6] = new Vector2(-400 * staticvars.scaleFactorX, 200 * staticvars.scaleFactorY );
		ufoPosList[7] = new Vector2(-100 * staticvars.scaleFactorX, 300 * staticvars.scaleFactorY );
		ufoPosList[8] = new Vector2(400 * staticvars.scaleFactorX, 800 * staticvars.scaleFactorY );
		ufoPosList[9] = new Vector2(200 * staticvars.scaleFactorX, 500 * staticvars.scaleFactorY );
		ufoPosList[10] = new Vector2(150  * staticvars.scaleFactorX, 0  * staticvars.scaleFactorY );
		ufoPosList[11] = new Vector2(100  * staticvars.scaleFactorX, 0  * staticvars.scaleFactorY );
		
		// The UFO starts moving toward targetPos; Update's playUfo and flyAround drive it from
		// there.
		ufo.targetList = ufoPosList;
		ufo.targetPos = new Vector3(100 * staticvars.scaleFactorX, 0, 400);
		
		
		buttons.Add(ufo);
		#endregion

		// A muted channel shows its slider at 0.01 and, for music, plays at 0.01; otherwise both
		// follow the stored volume.
		if(!staticvars.sfxMuted()){
		sfxVolumeBar.setVolume(staticvars.getSFXVolume());
		}
		else{
			sfxVolumeBar.setVolume(0.01f);
		}
		if(!staticvars.musicMuted()){
			mainMusic.volume = staticvars.getMusicVolume();
			musicVolumeBar.setVolume(staticvars.getMusicVolume());
		}
		else{
			mainMusic.volume = 0.01f;
			musicVolumeBar.setVolume(0.01f);
		}

		setupLights();
		
		// Update's scene-load delay depends on the frame time this target sets.
		Application.targetFrameRate = 30;

		// Stores today's midnight ticks; a launch on a later day than the stored one counts one
		// more day.
		if(gameplay.isNuke){
			float d = PlayerPrefs.GetFloat("nukeTime");
			if(System.DateTime.Now.Date.Ticks > d){
				PlayerPrefs.SetFloat("nukeTime", System.DateTime.Now.Date.Ticks);
				print("add Nuke Days");
				PlayerPrefs.SetInt("nukeDays", PlayerPrefs.GetInt("nukeDays") + 1);
				// For example, launches on three different days take nukeDays to 1, 2 and then 3;
				// because 3 is greater than 2, the counter resets to 0 and one hint is added.
				if(PlayerPrefs.GetInt("nukeDays") > 2 ){
					print("adding Nuke Hint");
					PlayerPrefs.SetInt("nukeDays",0);
					PlayerPrefs.SetInt("hints", PlayerPrefs.GetInt("hints") + 1);
				}
			}
			else{
				print("error time");
			}
		}
	}//.....................................................END OF START

	void loadHelpPanels(){
	}
	
	
	
	/// <summary>
	/// Each frame this loads the chosen scene once the wait has passed, then animates the buttons,
	/// the logo, the bugs, the clouds and the UFO. The wait is 60 times the current frame's
	/// deltaTime; at the 30 fps target set in Start that is about 60 × 1/30 = 2 seconds, which
	/// gives the exit animations time to play.
	/// </summary>
	void Update () 
	{
	/// if game mode button pressed load menu
		if( loadPuzzleMenu && Time.time > (loadMenuTime + 60 * Time.deltaTime )){

			// The tutorial starts from the chosen mode only if it has not been played; otherwise
			// an empty string is passed.
			if(!staticvars.tutorialPlayed())
			{
				staticvars.StartTutorialFrom("puzzle");
			}
			else
			{
				staticvars.StartTutorialFrom(string.Empty);
			}

			// Puzzle mode goes to the "arcademenu" scene, and arcade mode goes straight to
			// "gameplay".
			Application.LoadLevel("arcademenu");
		}
		
		if( loadArcadeMenu && Time.time > (loadMenuTime + 60 * Time.deltaTime )){

			if(!staticvars.tutorialPlayed())
			{
				staticvars.StartTutorialFrom("arcade");
			}
			else
			{
				staticvars.StartTutorialFrom(string.Empty);
			}

			Application.LoadLevel("gameplay");
		}


		// Only buttons flagged as animated take a movement step.
		foreach (Button3d button in buttons) {

			if (button.animated)
			{
				button.playMoveAnim();
			}
		}

		// Each frame, the lerp covers 2·deltaTime of the remaining gap. At 30 fps, going from 6000
		// toward 1024, the first step gives about 6000 − 4976/15 ≈ 5668.
		if (Logo.getFullScale() != Logo.targetScale)
		{
			Logo.getObject().transform.localScale = Vector3.Lerp(Logo.getFullScale(), Logo.targetScale, 2 * Time.deltaTime);
		}

		// Any exception from a bug's flight is swallowed, so the cloud and UFO updates that follow
		// still run.
		try{
		foreach (Button3d bug in staticvars.bugs) {
			bug.fly();
		}
		}
		catch{
			
		}
		foreach (Button3d cloud in staticvars.clouds) {
			cloud.doCloudyJobs();
		}

		/// play some there background animations
		ufo.playUfo();

		ufo.flyAround();
	}

	public static bool firstRun = true;

	void OnGUI(){
		Vector3 mousePos = Input.mousePosition;
		/// check possition on 3d marking line
		mousePos.z = 1;
		// A z of 1 puts the point one unit in front of the camera; with the orthographic camera
		// only x and y matter for the hit tests.
		pos = Camera.main.ScreenToWorldPoint(mousePos);
		if (Input.GetMouseButtonDown(0))
		{	
			// A second press without a release in between marks the mouse as held.
			if (mouseDown)
			{
				holdingMouse = true;
			}
			mouseDown = true;
		}
		
		if (Input.GetMouseButtonUp(0))
		{	
			
			if (mouseDown)
			{
				holdingMouse = false;
			}
			
			mouseDown = false;
		}
		
		// checkButtons runs on every OnGUI call while mouseDown is set; a handled tap clears it
		// unless a panel has paused the menu, so sliders can keep dragging.
		if (mouseDown)
		{
			checkButtons();
		}
	}
	
	/// <summary>
	/// Sets the column and the credits board at their Animate spots and moves them to their Pos
	/// spots, which is the reverse of Start's startup move.
	/// </summary>
	public void animateDefaultButtonsUp(){
		t.setPos(topScoreAnimate);
		t.animate(topScorePos);

		tb.setPos(tablaAnimate);
		tb.animate(tablaPos);
	}
	
	/// <summary>
	/// The same move as at startup: from the Pos spots to the Animate spots.
	/// </summary>
	public void animateDefaultButtonsDown(){
		t.setPos(topScorePos);
		t.animate(topScoreAnimate);

		tb.setPos(tablaPos);
		tb.animate(tablaAnimate);
	}
	
	/// <summary>
	/// Started by InvokeRepeating, so it cancels itself to run only once; it brings the buttons
	/// back and unpauses.
	/// </summary>
	void loadTopScore(){
		animateDefaultButtonsDown();
		gamePaused = false;
		CancelInvoke("loadTopScore");
	}
	
	void loadMoreGames(){
		animateDefaultButtonsDown();
		gamePaused = false;
		CancelInvoke("loadMoreGames");
	}

	/// <summary>
	/// Amazon submits to GameCircle, Android to Heyzap, and any other platform shows no
	/// leaderboard.
	/// </summary>
	void showLeaderboards()
	{
		if (staticvars.platform == staticvars.PLATFORM_AMAZON)
		{
			// The score is truncated to whole points; "1" is the GameCircle leaderboard id.
			GameCircle.submitScore("1", (int)staticvars.getArcadeScore() );
			GameCircle.showLeaderboardsOverlay();
		}
		else if (staticvars.platform == staticvars.PLATFORM_ANDROID)
		{
			int hs = (int)staticvars.getArcadeScore();
			// The same whole-number score is passed both as the score and as its display text.
			HeyzapLib.submitScore(hs.ToString(), hs.ToString(), "RZ2");
			HeyzapLib.showLeaderboards();
		}
	}
	
	/// <summary>
	/// Uses Unity's Social API: once authentication succeeds, it reports the score to
	/// "leaderboard_1" and opens the leaderboard UI.
	/// </summary>
	void SetHighScore(int highScore)
	{
		Social.localUser.Authenticate ((bool success) => {
			if (success) {
				Debug.Log ("Authentication successful");
				string userInfo = "Username: " + Social.localUser.userName + 
					"\nUser ID: " + Social.localUser.id + 
						"\nIsUnderage: " + Social.localUser.underage;
				Debug.Log (userInfo);
				
				Social.CreateLeaderboard();
				
				Social.CreateLeaderboard().id = "leaderboard_1";
				

				ReportScore (highScore, "leaderboard_1");
				Social.ShowLeaderboardUI();

				
				
			} else
				Debug.Log ("Authentication failed");
		});

	}
	
	
	/// <summary>
	/// Reporting is asynchronous; the result is only logged in the callback.
	/// </summary>
	void ReportScore(long score, string leaderboardID) {
			Debug.Log ("Reporting score " + score + " on leaderboard " + leaderboardID);
			Social.ReportScore (score, leaderboardID, success => {
				Debug.Log (success ? "Reported score successfully" : "Failed to report score");
			});
	}

	/// <summary>
	/// Only the pro product triggers the grant: the pro flag, 15 hints, all puzzle levels, and
	/// removal of the banner, with any exception from hiding it ignored.
	/// </summary>
	public void onPurchased(PurchasableItem item) 
	{
		if (item.Id == InAppManager.productPro )
		{
			staticvars.setToProVersion();
			this.buyProVersion.disableButton();

			/// Give HINTS
			PlayerPrefs.SetInt("hints", PlayerPrefs.GetInt("hints") + 15);

			/// UNLOCK ALL PUZZLE LEVELS
			staticvars.unlockAllPuzzleLevels();

			try{
			hideTapForTapBanner();
			}catch{}
		}
	}

    /// <summary>
    /// Walks buttons and hit-tests the pointer against each enabled one. Sliders react to a press
    /// or a hold; other buttons react only to a fresh tap while no mode is loading. A break or
    /// return stops the walk after actions that change the screen, while actions without one let
    /// later buttons in the list also be tested.
    /// </summary>
    void checkButtons(){
		foreach( Button3d button in buttons){
			/// volume bars
			if (button.tag == "volumeScroll" || button.tag == "sfxvolumeScroll")
			{
				if (mouseDown || holdingMouse)
				{
					// The slider's hit box is twice as tall as the normal box, which makes the
					// thin knob easier to grab.
					if(pos[0] > (button.getX() - button.getScaleX())
					   &&
					   		pos[0] < (button.getX() + button.getScaleX() )
					   		&&
					   		pos[1] > (button.getY() - button.getScaleY() * 2)
					   		&&
					   		pos[1] < (button.getY() + button.getScaleY() * 2)
					   )
					{
						
						if (button.tag == "volumeScroll")
						{
							// The result maps the knob's box onto 0–100. With the pointer at the
							// knob centre, wannaBeLen is −scaleX and procent is −50, so the volume
							// becomes 50 and the knob gets 0.5; near the left edge the volume
							// approaches 0, and near the right edge it approaches 100.
							float minBound = button.getX() - button.getScaleX(); 
							float maksBound =  button.getX() + button.getScaleX();
							float possibleLen = maksBound - minBound;
							float wannaBeLen =  pos[0] - button.getX() - button.getScaleX();
							float procent = wannaBeLen * 100 / possibleLen;
							
							staticvars.setMusicVolume(procent + 100);
							mainMusic.volume = staticvars.getMusicVolume();
							
							// The click plays as audible feedback while dragging, unless it is
							// already playing.
							if (!sfxSource.isPlaying)
							{
								sfxSource.Play();
							}
							
							button.setVolume( (procent+100)/100 );
							
							
							
							// Both sliders are redrawn so a muted channel stays at 0.01 even after
							// its knob is dragged.
							if(!staticvars.sfxMuted()){
								sfxVolumeBar.setVolume(staticvars.getSFXVolume());
							}
							else{
								sfxVolumeBar.setVolume(0.01f);
							}
							
							if(!staticvars.musicMuted()){
								mainMusic.volume = staticvars.getMusicVolume();
								musicVolumeBar.setVolume(staticvars.getMusicVolume());
							}
							else{
								mainMusic.volume = 0.01f;
								musicVolumeBar.setVolume(0.01f);
							}
						}

						if (button.tag == "sfxvolumeScroll")
						{
							
							float minBound = button.getX() - button.getScaleX(); 
							float maksBound =  button.getX() + button.getScaleX();
							float possibleLen = maksBound - minBound;
							float wannaBeLen =  pos[0] - button.getX() - button.getScaleX();
							float procent = wannaBeLen * 100 / possibleLen;
							
							// The SFX volume is applied to sfxSource straight away, so the
							// feedback click plays at the new level.
							staticvars.setSFXVolume(procent + 100);
							button.setVolume( (procent+100)/100 );
							sfxSource.volume = staticvars.getSFXVolume();
							
							if (!sfxSource.isPlaying)
							{
								sfxSource.Play();
							}
							
							if(!staticvars.sfxMuted()){
								sfxVolumeBar.setVolume(staticvars.getSFXVolume());
							}
							else{
								sfxVolumeBar.setVolume(0.01f);
							}
							
							if(!staticvars.musicMuted()){
								mainMusic.volume = staticvars.getMusicVolume();
								musicVolumeBar.setVolume(staticvars.getMusicVolume());
							}
							else{
								mainMusic.volume = 0.01f;
								musicVolumeBar.setVolume(0.01f);
							}
						}
					}
				}
			}
			
			
			
			// This runs on every pass of the loop; once the options panel has finished its move,
			// its controls are enabled.
			if(!optionsMenu.animated && optionsMenu.beenAnimated)
			{
				xMenu.enableButton();
				musicVolumeBar.enableButton();
				musicVolumeBar.volumeBar.enableButton();
				sfxVolumeBar.enableButton();
				sfxVolumeBar.volumeBar.enableButton();
				kb.enableButton();
				muteMusic.enableButton();
				muteSfx.enableButton();
			}
			
			if (button.enabled){
				// The hit box spans getScaleX on each side of the centre and getScaleY above and
				// below it.
				if (pos[0] > (button.getX() - button.getScaleX())
					&&
					pos[0] < (button.getX() + button.getScaleX() )
					&&
					pos[1] > (button.getY() - button.getScaleY() )
					&&	
					pos[1] < (button.getY() + button.getScaleY() )
					){
					
					// A tap on the right half of the UFO plays "push left" and a tap on the left
					// half plays "push right"; return then ends the whole check, so nothing under
					// the UFO reacts.
					if (button.tag == "ufo"){
						if (mouseDown)
						{
							sfxSource.Play();
							
							if (pos[0] >= button.getX())
							{
								ufo.o.animation.Play("push left");
								return;
							}
							else if (pos[0] < button.getX())
							{
								ufo.o.animation.Play("push right");
								return;
							}	
						}
					}
					
					// Once a mode is chosen, and while the mouse is held, no further taps are
					// handled.
					if (mouseDown &&
					    !loadArcadeMenu && 
					    !loadPuzzleMenu && 
					    !holdingMouse
					    ){
						if (!gamePaused )
						{
							// Clearing mouseDown makes a tap act once; while paused it stays set,
							// so dragging in a panel continues.
							mouseDown = false;
						}
						
						// Sets the mode, starts the load timer that Update watches, zooms the logo
						// and sends the UFO away, and destroys the bugs and clears their list
						// before the scene changes.
						if (button.tag == "arcadeMenuButton" && !gamePaused){
							staticvars.gameMode = "arcade";
							loadArcadeMenu = true;
							loadMenuTime = Time.time;
							animateDefaultButtonsUp();
							Logo.targetScale = new Vector3(16000 * staticvars.scaleFactorY, 16000 * staticvars.scaleFactorY, -500);
							ufo.targetPos = new Vector3(828 * staticvars.scaleFactorX, 0 * staticvars.scaleFactorX, 400);
							ufo.flyAroundBool = false;
							Logo.targetPos = new Vector3(Logo.getX(), Logo.getY() + 500 * staticvars.scaleFactorY, -1500);
							
							foreach (Button3d bug in staticvars.bugs) {
								Destroy(bug.o);
							}
							staticvars.bugs.Clear();	
							
							sfxSource.Play();

							break;
						}
						
						if (button.tag == "puzzleMenuButton" && !gamePaused)
						{
							staticvars.gameMode = "puzzle";
							loadPuzzleMenu = true;
							loadMenuTime = Time.time;
							animateDefaultButtonsUp();

							Logo.targetScale = new Vector3(16000 * staticvars.scaleFactorY, 16000 * staticvars.scaleFactorY, -500);
							Logo.targetPos = new Vector3(Logo.getX(), Logo.getY() + 500 * staticvars.scaleFactorY, 500);
							ufo.targetPos = new Vector3(828 * staticvars.scaleFactorX, 0 * staticvars.scaleFactorX, 400);
							ufo.flyAroundBool = false;
							
							foreach (Button3d bug in staticvars.bugs) {
								Destroy(bug.o);
							}
							staticvars.bugs.Clear();	
							
							sfxSource.Play();

							break;
						}
						
						// The close buttons are not gated by gamePaused, since a panel is open
						// exactly when the menu is paused.
						if (button.tag == "xMenu" )
						{
							gamePaused = false;
							
							optionsMenu.setPos(new Vector3(0, 1200 * staticvars.scaleFactorY, 100));
							optionsMenu.animate(new Vector3(0, -128 * staticvars.scaleFactorX, 100));
							animateDefaultButtonsDown();
							sfxSource.Play();
						}	

						// The opening pair of calls is the reverse of the xMenu close pair; the
						// main column moves away while the panel shows.
						if (button.tag == "optionsButton" && !gamePaused)
						{
							gamePaused = true;
							optionsMenu.enableButton();
							optionsMenu.beenAnimated = false;
							optionsMenu.setPos(new Vector3(0, -128 * staticvars.scaleFactorX, 100));
							optionsMenu.animate(new Vector3(0, 1200 * staticvars.scaleFactorY, -0.9f));
							animateDefaultButtonsUp();
							sfxSource.Play();

							break;
						}
						
						if (button.tag == "helpButton" && !gamePaused)
						{
							gamePaused = true;
							helpMenu1.beenAnimated = false;
							helpMenu1.setPos(new Vector3(0, -128 * staticvars.scaleFactorX, 100));
							helpMenu1.animate(new Vector3(0, 1200 * staticvars.scaleFactorY, -0.9f));
							animateDefaultButtonsUp();
							sfxSource.Play();

							break;
						}
						
						// There is no break here, so the rest of the list is still tested in this
						// pass.
						if (button.tag == "credits" && !gamePaused)
						{
							gamePaused = true;
							
							creditsPanel.setPos(new Vector3(0, -128 * staticvars.scaleFactorX, 100));
							creditsPanel.animate(new Vector3(0, 1200 * staticvars.scaleFactorY, -0.9f));
							animateDefaultButtonsUp();
							sfxSource.Play();
						}
						
						if (button.tag == "creditsXMenu")
						{
							gamePaused = false;
							
							creditsPanel.setPos(new Vector3(0, 1200 * staticvars.scaleFactorY, -0.9f));
							creditsPanel.animate(new Vector3(0, -128 * staticvars.scaleFactorX, 100));
							animateDefaultButtonsDown();
							sfxSource.Play();
						}
						
						if (button.tag == "helpXMenu")
						{
							gamePaused = false;
							
							helpMenu1.setPos(new Vector3(0, 1200 * staticvars.scaleFactorY, -0.9f));
							helpMenu1.animate(new Vector3(0, -128 * staticvars.scaleFactorX, 100));
							animateDefaultButtonsDown();
							sfxSource.Play();
							break;
						}
						
						if (button.tag == "help2XMenu")
						{
							gamePaused = false;
							
							helpMenu2.setPos(new Vector3(0, 1200 * staticvars.scaleFactorY, -0.9f));
							helpMenu2.animate(new Vector3(0, -128 * staticvars.scaleFactorX, 100));
							animateDefaultButtonsDown();
							sfxSource.Play();
							break;
						}
						
						// Swaps help page one for page two; gamePaused stays true because a panel
						// is still open.
						if (button.tag == "nextHelp")
						{
							gamePaused = true;
							

							helpMenu1.setPos(new Vector3(0, 1200 * staticvars.scaleFactorY, -0.9f));
							helpMenu1.animate(new Vector3(0, -128 * staticvars.scaleFactorX, 100));

							helpMenu1.beenAnimated = false;
							helpMenu2.beenAnimated = false;
							helpMenu2.setPos(new Vector3(0, -128 * staticvars.scaleFactorX, 100));
							helpMenu2.animate(new Vector3(0, 1200 * staticvars.scaleFactorY, -0.9f));
							sfxSource.Play();
							
							break;
						}
						
						// Toggles the mute, then redraws both sliders so a muted channel shows
						// 0.01.
						if ( (button.tag == "muteMusic" || button.tag == "muteSfx") 
						    && !holdingMouse
						    ) 
						{	button.mutePressed();
							sfxSource.Play();
							
							if(!staticvars.sfxMuted()){
								sfxVolumeBar.setVolume(staticvars.getSFXVolume());
							}
							else{
								sfxVolumeBar.setVolume(0.01f);
							}
							
							if(!staticvars.musicMuted()){
								mainMusic.volume = staticvars.getMusicVolume();
								musicVolumeBar.setVolume(staticvars.getMusicVolume());
							}
							else{
								mainMusic.volume = 0.01f;
								musicVolumeBar.setVolume(0.01f);
							}
						}
						
						if (button.tag == "kb")
						{
							Application.OpenURL("http://www.quarerel.example");
						}
						
						if (button.tag == "likeUs")
						{
							// After more than two presses, a web page opens on the Nuke build, and
							// elsewhere the app wall opens.
							if (staticvars.fbClicked() > 2)
							{
								if (gameplay.isNuke)
								{
									Application.OpenURL("http://www.barnesandnoble.com/s/Quarerel");
								}
								else
								{
									TapForTap.ShowAppWall();
								}
							}

							button.likeUsClicked();
							fb.setUV(staticvars.LIKE_US);

						}
						
						
						if (button.tag == "buyProVersion")
						{
							// With purchaseTest set, the same grant as in onPurchased runs
							// locally; otherwise InAppManager starts a store purchase, and the
							// grant follows through onPurchased.
							if(purchaseTest)
							{
								staticvars.setToProVersion();
								this.buyProVersion.disableButton();
								
								/// Give HINTS
								PlayerPrefs.SetInt("hints", PlayerPrefs.GetInt("hints") + 15);
								
								/// UNLOCK ALL PUZZLE LEVELS
								staticvars.unlockAllPuzzleLevels();

								try{
								hideTapForTapBanner();
								}catch{}
							}
							else
							{
								InAppManager.instance.buy("mainmenu",InAppManager.productPro);
							}

						}

						if (button.tag == "topScoreButton" && !gamePaused)
						{
							print ("topScorePressed");
							animateDefaultButtonsUp();
							// loadTopScore first fires after 4.5 seconds and cancels its own
							// repeat, which brings the buttons back once the leaderboard has had
							// time to appear.
							InvokeRepeating("loadTopScore", 4.5f, 1);
							showLeaderboards();
							gamePaused = true;
							break;
						}
						
						if (button.tag == "MoreGamesButton" && !gamePaused)
						{
							print ("MoreGamesButtonPressed");
							animateDefaultButtonsUp();
							InvokeRepeating("loadMoreGames", 4.5f, 1);
							gamePaused = true;
							// More Games uses the same timed return as the leaderboard, via
							// loadMoreGames.
							TapForTap.ShowAppWall();
							break;
						}
						
					}
				}
			}
		}
	}
}
