/*
 * Runs the level-select and arcade start screen. Start builds every sprite and text, a hidden
 * options panel, two audio sources and, in puzzle mode, a paged grid of level numbers; Update
 * animates them and keeps volumes in step with saved settings. OnGUI turns the mouse into
 * mouseDown and holdingMouse flags. checkButtons uses those flags for the options panel and volume
 * sliders, and they also drive swipe paging, tap to play and level picks. Paging moves the camera
 * by whole Screen.width steps toward targetPos, while gamePaused, set when the options button is
 * pressed, blocks starting a level or paging. Buying the pro version grants the same rewards,
 * either at once under purchaseTest or through onPurchased.
 */
using UnityEngine;
using System.Collections.Generic;

public class arcademenu : MonoBehaviour
{
    /// <summary>
    /// Every Button3d here is hit-tested by checkButtons and, when animated, moved by Update. Being
    /// static it outlives a scene load, which is why Start clears it before refilling.
    /// </summary>
    static public List<Button3d> buttons = new List<Button3d>();
    private Button3d optionsMenu;
    private Button3d xMenu;
    private Button3d musicVolumeBar;
    private Button3d sfxVolumeBar;
    private Button3d muteMusic;
    private Button3d muteSfx;
    private Button3d backToMainMenu;
    private Button3d likeUs;
    private Button3d selectLevel;
    private Button3d buyProVersion;
    /// <summary>
    /// Set when the options button is pressed and cleared by Update once the options panel rests at
    /// y 1200*scaleFactorY. While set, taps cannot start a game, pick a level or page the grid.
    /// </summary>
    private bool gamePaused = false;
    private static AudioClip clickButtonSound;
    /// <summary>
    /// Copied from gameplay.purchaseTest when this component is created. When true, the buy button
    /// grants the pro version at once instead of going through InAppManager.
    /// </summary>
    private bool purchaseTest = gameplay.purchaseTest;

    private NumberText tap;
    /// <summary>
    /// mouseDown follows the left button between press and release. holdingMouse is set in OnGUI
    /// only when a press is seen while mouseDown is already true, and previousPos then stores where
    /// the drag began.
    /// </summary>
    private bool mouseDown = false;
    private bool holdingMouse = false;
    private Vector3 pos;
    /// <summary>
    /// While cameraMoving is true, OnGUI calls moveCamera on each pass to ease the camera toward
    /// targetPos, which is one Screen.width page left or right.
    /// </summary>
    private bool cameraMoving = false;
    private Vector3 targetPos;
    private Button3d al;
    private Button3d ar;

    private static AudioClip clickSound;
    /// <summary>
    /// Both sources are added to this object in Start and reassigned on each scene load. Update
    /// rewrites their volumes every frame.
    /// </summary>
    public static AudioSource sfxSource;
    public static AudioSource mainMusic;

    /// <summary>
    /// Holds the positions of the two rope sprites hung from the options panel, 200 scaled units
    /// either side of centre at height 500.
    /// </summary>
    private static Vector3[] konopciZaTablu = new Vector3[2];

    public static arcademenu instance;

    /// <summary>
    /// Filled by loadButtons in level order from index 0 with no gaps, so a button's index in this
    /// list equals its level index, which OnGUI uses as pickedLevel.
    /// </summary>
    public List<NumberText> levelButtons = new List<NumberText>();
    public static string[] selStrings = new string[49];
    /// <summary>
    /// Sprites that slide toward their targetPos in Update; only the select-level sign is added.
    /// Static, so Start clears it.
    /// </summary>
    static private List<Button3d> bilboards = new List<Button3d>();
    private Vector3 previousPos = new Vector3(0,0,0);

    /// <summary>
    /// Sets up TapForTap before Start: initializes it, preloads an interstitial and the app wall,
    /// and shows a bottom-centre banner unless the player already owns the pro version.
    /// </summary>
    private void Awake() {
        TapForTap.initialize ("YOUR_TAPFORTAP_APP_ID");
        TapForTap.PrepareInterstitial();
        TapForTap.PrepareAppWall();
        if (!staticvars.getIsProVersion()) showTapForTapBanner();
    }

    private static void showTapForTapBanner () {
        TapForTap.CreateAdView(TapForTapVerticalAlignment.Bottom, TapForTapHorizontalAlignment.Center);
    }
    
    private static void hideTapForTapBanner () {
        TapForTap.RemoveAdView();
    }
    /// <summary>
    /// Loads the shared mesh, textures and clouds from staticvars before any Button3d is built, and
    /// publishes this component as instance.
    /// </summary>
    private void Start() {
        instance = this;
        staticvars.createMesh();
        staticvars.loadTextures();
        staticvars.loadClouds();
        clickButtonSound = (AudioClip)Resources.Load("sounds/click_new");

        buttons.Clear();
        Button3d options = new Button3d(new Vector3(-334 * staticvars.scaleFactorX,466 * staticvars.scaleFactorY,1));
        options.setUV(staticvars.MENU_OPTIONS_BUTTON);
        buttons.Add(options);
        options.tag = "options";
        // Parenting to the camera keeps the options button on screen as the camera pages across
        // the level grid.
        options.getObject().transform.parent = GameObject.Find("Main Camera").gameObject.transform;

        // The options panel. Every control below is parented to it at the end of setup, so moving
        // this one object moves the whole panel.
        optionsMenu = new Button3d(new Vector3(0,0,-0.9f));
        optionsMenu.setUV(staticvars.OPTIONS_MENU);
        buttons.Add(optionsMenu);

        xMenu = new Button3d(new Vector3(210 * staticvars.scaleFactorX, 210 * staticvars.scaleFactorX, -2f));
        xMenu.setUV(staticvars.X);
        buttons.Add(xMenu);
        xMenu.tag = "xMenu";

        Button3d musicVolumeBarI = new Button3d(new Vector3(10 * staticvars.scaleFactorX, 120 * staticvars.scaleFactorX, -2f));
        musicVolumeBarI.setUV(staticvars.VOLUME_BAR);


        Button3d musicVolume = new Button3d(new Vector3(10 * staticvars.scaleFactorX, 120 * staticvars.scaleFactorX, -1f));
        musicVolume.setUV(staticvars.VOLUME_SCROLL);

        // Each slider is a scroll sprite linked to a separate bar sprite through volumeBar.
        // setVolume takes a 0 to 1 value, here the saved music volume.
        musicVolume.volumeBar = musicVolumeBarI;
        musicVolume.setVolume(staticvars.getMusicVolume());
        buttons.Add(musicVolume);
        musicVolume.tag = "volumeScroll";

        // musicVolumeBar and sfxVolumeBar hold the scroll buttons rather than the bar sprites, and
        // Update calls setVolume on them each frame.
        musicVolumeBar = musicVolume;


        Button3d sfxVolumeBarI = new Button3d(new Vector3(10 * staticvars.scaleFactorX, 50 * staticvars.scaleFactorX, -2f));
        sfxVolumeBarI.setUV(staticvars.VOLUME_BAR);

        Button3d sfxVolume = new Button3d(new Vector3(10 * staticvars.scaleFactorX, 50 * staticvars.scaleFactorX, -1f));
        sfxVolume.setUV(staticvars.VOLUME_SCROLL);
        sfxVolume.volumeBar = sfxVolumeBarI;
        sfxVolume.setVolume(staticvars.getSFXVolume());
        buttons.Add(sfxVolume);
        sfxVolume.tag = "sfxvolumeScroll";

        sfxVolumeBar = sfxVolume;

        // Tagged so that checkButtons calls mutePressed on this button when it is tapped.
        muteMusic = new Button3d(new Vector3(-140 * staticvars.scaleFactorX, 120 * staticvars.scaleFactorX, -3f));
        buttons.Add(muteMusic);
        muteMusic.tag = "muteMusic";
        muteMusic.mutePressed();
        muteMusic.mutePressed();
        
        muteSfx = new Button3d(new Vector3(-140 * staticvars.scaleFactorX, 50 * staticvars.scaleFactorX, -3f));
        buttons.Add(muteSfx);
        muteSfx.tag = "muteSfx";
        muteSfx.mutePressed();
        muteSfx.mutePressed();

        backToMainMenu = new Button3d(new Vector3(0 * staticvars.scaleFactorX, -160 * staticvars.scaleFactorX, -3f));
        backToMainMenu.setUV(staticvars.BACK_TO_MAIN_MENU);
        backToMainMenu.tag = "backToMainMenu";
        buttons.Add(backToMainMenu);

        likeUs = new Button3d(new Vector3(0 * staticvars.scaleFactorX, -100 * staticvars.scaleFactorX, -3f));
        likeUs.setUV(staticvars.LIKE_US);
        likeUs.tag = "likeUs";
        buttons.Add(likeUs);

        konopciZaTablu[0] = new Vector3(-200 * staticvars.scaleFactorX, 500 * staticvars.scaleFactorX, 1f);
        konopciZaTablu[1] = new Vector3(200 * staticvars.scaleFactorX, 500 * staticvars.scaleFactorX, 1f);

        Button3d konopac1 = new Button3d(konopciZaTablu[0]);
        konopac1.setUV(staticvars.ROPE_TEXTURE);
        Button3d konopac2 = new Button3d(konopciZaTablu[1]);
        konopac2.setUV(staticvars.ROPE_TEXTURE);

        // The buy button exists only in the free version, so buyProVersion stays null when the
        // game is already pro.
        if (!staticvars.isProVersion) {
            buyProVersion = new Button3d(new Vector3(0 * staticvars.scaleFactorX, -40 * staticvars.scaleFactorX, -3f));
            buyProVersion.setUV(staticvars.BUY_PRO_VERSION);
            buyProVersion.tag = "buyProVersion";
            buttons.Add(buyProVersion);
            buyProVersion.getObject().transform.parent = optionsMenu.getObject().transform;
        }

        // Parenting every panel control to optionsMenu lets setPos and animate on the panel carry
        // them along. The rope sprites konopac1 and konopac2 are not in buttons, so they are never
        // hit-tested.
        musicVolumeBar.getObject().transform.parent = optionsMenu.getObject().transform;
        musicVolumeBar.volumeBar.getObject().transform.parent = optionsMenu.getObject().transform;
        sfxVolume.getObject().transform.parent = optionsMenu.getObject().transform;
        sfxVolumeBarI.getObject().transform.parent = optionsMenu.getObject().transform;

        xMenu.getObject().transform.parent = optionsMenu.getObject().transform;
        muteSfx.getObject().transform.parent = optionsMenu.getObject().transform;
        muteMusic.getObject().transform.parent = optionsMenu.getObject().transform;
        backToMainMenu.getObject().transform.parent = optionsMenu.getObject().transform;
        likeUs.getObject().transform.parent = optionsMenu.getObject().transform;
        konopac1.getObject().transform.parent = optionsMenu.getObject().transform;
        konopac2.getObject().transform.parent = optionsMenu.getObject().transform;

        // Parks the panel at y 1200*scaleFactorY, the height that Update treats as closed when it
        // clears gamePaused.
        optionsMenu.setPos(new Vector3(0, 1200 * staticvars.scaleFactorY, 100));
      

        


        bilboards.Clear();
        BonusManager.destroyBonus();


        // An orthographic size of half the screen height makes one world unit equal one pixel.
        // Screen.width is then exactly one page of camera travel, and world positions share the
        // screen's scale.
        GameObject.Find("Main Camera").camera.orthographicSize = Screen.height / 2;
        GameObject.Find("background").guiTexture.texture = staticvars.getRandomBackground();
        // sfxSource plays the click for taps, sliders and level picks. checkButtons swaps its clip
        // to clickButtonSound, which is loaded from the same resource path.
        sfxSource = (AudioSource)gameObject.AddComponent("AudioSource");
        clickSound = (AudioClip)Resources.Load("sounds/click_new");
        sfxSource.clip = clickSound;
        sfxSource.transform.parent = GameObject.Find("Main Camera").transform;

        mainMusic = (AudioSource)gameObject.AddComponent("AudioSource");
        mainMusic.clip = (AudioClip)Resources.Load("sounds/menutheme");
        mainMusic.loop = true;
        mainMusic.Play();
        // Volume is set from saved settings after Play starts. Update keeps overwriting it every
        // frame.
        mainMusic.volume = staticvars.getMusicVolume();
        mainMusic.transform.parent = GameObject.Find("Main Camera").transform;

        
        staticvars.setScaleFactor();
        BonusManager.destroyBonus();
       
        // grass
        Button3d grass = new Button3d(new Vector3(0, -Screen.height / 2 + 128 * staticvars.scaleFactorX, -1f));
        grass.setUV(staticvars.GRASS1);
        // The grass strip sits 128 scaled units above the bottom edge, since the view spans
        // Screen.height/2 above and below centre. It is parented to the camera so it stays in view
        // while paging.
        grass.getObject().transform.parent = GameObject.Find("Main Camera").gameObject.transform;

        // While fewer than three tutorial levels are done and the tutorial was started from arcade
        // or puzzle, the screen shows only a blinking tap to play and the next tutorial number; no
        // level grid or arrows are built. Example: tutorialLevel() of 1 shows tutorial 2.
        if (staticvars.tutorialStartedFrom() == "arcade" && staticvars.tutorialLevel() < 3) {
            tap = new NumberText(new Vector3(0 * staticvars.scaleFactorX, 0 * staticvars.scaleFactorY, 1f));
            tap.setText("tap to play");
            tap.setScale(new Vector3(64 * staticvars.scaleFactorX, 64 * staticvars.scaleFactorX, 0.5f));
            // InvokeRepeating calls playTap after 1 second and then every 0.5 seconds, so the
            // prompt blinks on and off once per second.
            this.InvokeRepeating("playTap", 1f, 0.5f);

            NumberText levelNum = new NumberText(new Vector3(0 * staticvars.scaleFactorX, 300 * staticvars.scaleFactorY, 1f));
            levelNum.setText("level");
            levelNum.setScale(new Vector3(48 * staticvars.scaleFactorX, 48 * staticvars.scaleFactorX, 0.5f));
            NumberText score = new NumberText(new Vector3(0 * staticvars.scaleFactorX, 230 * staticvars.scaleFactorY, 0f));
            score.setText("tutorial " + (staticvars.tutorialLevel() + 1).ToString());
            score.setScale(new Vector3(64 * staticvars.scaleFactorX, 64 * staticvars.scaleFactorX, 0.5f));
        }
        else if (staticvars.tutorialStartedFrom() == "puzzle" && staticvars.tutorialLevel() < 3) {
            tap = new NumberText(new Vector3(0 * staticvars.scaleFactorX, 0 * staticvars.scaleFactorY, 1f));
            tap.setText("tap to play");
            tap.setScale(new Vector3(64 * staticvars.scaleFactorX, 64 * staticvars.scaleFactorX, 0.5f));
            this.InvokeRepeating("playTap", 1f, 0.5f);

            NumberText levelNum = new NumberText(new Vector3(0 * staticvars.scaleFactorX, 300 * staticvars.scaleFactorY, 1f));
            levelNum.setText("level");
            levelNum.setScale(new Vector3(48 * staticvars.scaleFactorX, 48 * staticvars.scaleFactorX, 0.5f));
            NumberText score = new NumberText(new Vector3(0 * staticvars.scaleFactorX, 230 * staticvars.scaleFactorY, 0f));
            score.setText("tutorial " + (staticvars.tutorialLevel() + 1).ToString());
            score.setScale(new Vector3(64 * staticvars.scaleFactorX, 64 * staticvars.scaleFactorX, 0.5f));
        }
        else {
            // Puzzle mode builds the level grid, and arcade mode shows the saved score and the
            // next level instead. Both checks run separately, so a gameMode that matches neither
            // builds nothing here.
            if (staticvars.gameMode == "puzzle") {

                staticvars.createLevelLockedObjects();

                selectLevel = new Button3d(new Vector3(0, 0 * staticvars.scaleFactorY, 1f));
                selectLevel.setUV(staticvars.SELECT_LEVEL);

                Button3d konopac1st = new Button3d(new Vector3(-96 * staticvars.scaleFactorX, 512 * staticvars.scaleFactorY, 1f));
                konopac1st.setUV(staticvars.ROPE_TEXTURE);
                Button3d konopac2st = new Button3d(new Vector3(104 * staticvars.scaleFactorX, 512 * staticvars.scaleFactorY, 1f));
                konopac2st.setUV(staticvars.ROPE_TEXTURE);

                konopac1st.getObject().transform.parent = selectLevel.getObject().transform;
                konopac2st.getObject().transform.parent = selectLevel.getObject().transform;


                selectLevel.getObject().transform.parent = GameObject.Find("Main Camera").gameObject.transform;
                bilboards.Add(selectLevel);
                // The sign starts at local y 700 and Update slides it down to 450. The options
                // handlers swap these two values to move it out of the way and back.
                selectLevel.setLocalPos(new Vector3(0, 700 * staticvars.scaleFactorY, -3f));
                selectLevel.targetPos = new Vector3(0, 450 * staticvars.scaleFactorY, -3f);

                loadButtons();
            }
            if (staticvars.gameMode == "arcade") {
                NumberText score = new NumberText(new Vector3(0 * staticvars.scaleFactorX, -100 * staticvars.scaleFactorY, 1f));
                score.setText("score");
                score.setScale(new Vector3(48 * staticvars.scaleFactorX, 48 * staticvars.scaleFactorX, 0.5f));

                tap = new NumberText(new Vector3(0 * staticvars.scaleFactorX, 0 * staticvars.scaleFactorY, 1f));
                tap.setText("tap to play");
                tap.setScale(new Vector3(64 * staticvars.scaleFactorX, 64 * staticvars.scaleFactorX, 0.5f));
                this.InvokeRepeating("playTap", 1f, 0.5f);

                NumberText scoreToNUmber = new NumberText(new Vector3(0 * staticvars.scaleFactorX, -170 * staticvars.scaleFactorY, 0f));
                // The arcade score is cast to int before display, so any fraction is dropped.
                scoreToNUmber.setText(((int)(staticvars.getArcadeScore())).ToString());
                scoreToNUmber.setScale(new Vector3(64 * staticvars.scaleFactorX, 64 * staticvars.scaleFactorX, 0.5f));

                NumberText levelNum = new NumberText(new Vector3(0 * staticvars.scaleFactorX, 300 * staticvars.scaleFactorY, 1f));
                levelNum.setText("level");
                levelNum.setScale(new Vector3(48 * staticvars.scaleFactorX, 48 * staticvars.scaleFactorX, 0.5f));
                NumberText levelAtNum = new NumberText(new Vector3(0 * staticvars.scaleFactorX, 230 * staticvars.scaleFactorY, 0f));
                // Shows getUnlockedLevels()+1, the one-based number of the level that tap to play
                // starts, since OnGUI passes getUnlockedLevels() to levels.setArcadeLevel.
                levelAtNum.setText((staticvars.getUnlockedLevels() + 1).ToString());
                levelAtNum.setScale(new Vector3(64 * staticvars.scaleFactorX, 64 * staticvars.scaleFactorX, 0.5f));
            }
        }
        staticvars.choseBug();
        mainmenu.setupLights();
        // Caps the menu at 30 frames per second.
        Application.targetFrameRate = 30;
    }

    /// <summary>
    /// Eases the camera toward targetPos by a factor of 2*Time.deltaTime per call, and snaps it and
    /// clears cameraMoving once it is within 5 scaled units. Example: 600 units away at 30 frames
    /// per second, one step covers 2/30 of the gap, about 40 units. The arrow states are refreshed
    /// on every step.
    /// </summary>
    private void moveCamera() {
        if (Vector3.Distance(GameObject.Find("Main Camera").gameObject.transform.position, targetPos) < 5 * staticvars.scaleFactorX) {
            GameObject.Find("Main Camera").gameObject.transform.position = targetPos;
            cameraMoving = false;
        }
        showHideMoveArrows();
        GameObject.Find("Main Camera").gameObject.transform.position = Vector3.Lerp(GameObject.Find("Main Camera").gameObject.transform.position, targetPos, 2 * Time.deltaTime);
    }

    /// <summary>
    /// Index of the highest unlocked level, read in loadButtons; levels up to and including it are
    /// playable. The initial 5 is replaced before any level button exists.
    /// </summary>
    private int lastLevel = 5;

    /// <summary>
    /// Index of the first level with no saved levelTime, or -1 if every level has one. loadButtons
    /// opens the grid on the page that holds it.
    /// </summary>
    int levelToSetCamera;

    /// <summary>
    /// Builds the paging arrows and a grid of 20 pages, each 7 rows by 4 columns (28 levels), set
    /// side by side at multiples of Screen.width. Unlocked levels get a number text, earlier levels
    /// with a saved time get a played marker, and later levels get a locked marker. The camera then
    /// jumps to the page of levelToSetCamera.
    /// </summary>
    private void loadButtons() {
        lastLevel = staticvars.getUnlockedLevels();
        // strelice! :)
        al = new Button3d(new Vector3(-250 * staticvars.scaleFactorX, 0 * staticvars.scaleFactorY, 200));
        al.setUV(staticvars.ARROW_LEFT);
        al.tag = "arrowLeft";
        al.getObject().transform.parent = GameObject.Find("Main Camera").gameObject.transform;
        // The left arrow starts disabled; showHideMoveArrows at the end sets both arrows from the
        // camera position.
        al.disableButton();

        ar = new Button3d(new Vector3(250 * staticvars.scaleFactorX, 0 * staticvars.scaleFactorY, 200));
        ar.setUV(staticvars.ARROW_RIGHT);
        ar.tag = "arrowRight";
        ar.getObject().transform.parent = GameObject.Find("Main Camera").gameObject.transform;

        int tmpLevel = 1;
        levelToSetCamera = -1;

        for (int t = 0; t < 20; t++) {
            float x = -3.8f;
            for (int i = 0; i < 7; i++) {
                for (int j = 0; j < 4; j++) {
                    // x steps through four column values. Starting at -3.8 it becomes -2.3, -0.8,
                    // 0.7 and 2.2; the next cell sees x of at least 1.5, resets it to -3.8 and
                    // gives -2.3 again. With scaleFactorX 1 the columns sit at x -276, -96, 84 and
                    // 264.
                    if (x >= 1.5f) {
                        x = -3.8f;
                    }
                    x += 1.5f;

                    // Stops after the last entry of sortedLevels.levelNames. The break leaves only
                    // the column loop, but tmpLevel is no longer incremented, so every later cell
                    // breaks at once and nothing more is built.
                    if (tmpLevel == sortedLevels.levelNames.Length+1) {
                        break;
                    }
                    string tmpLevelString = tmpLevel.ToString();
                
					// tmpLevel is one-based while lastLevel is an index, so levels 0 through
					// lastLevel get a tappable number. Example: lastLevel 3 gives numbers 1 to 4.
					if (tmpLevel-1 <= lastLevel) {
					
						
	                    // Page t is shifted right by t*Screen.width. Rows run from y 250 down by
	                    // 80 per row to -230 at row 6, scaled by scaleFactorX.
	                    NumberText tmpText = new NumberText(new Vector3(x * 120 * staticvars.scaleFactorX + Screen.width * t, -i * 80 * staticvars.scaleFactorX + 250 * staticvars.scaleFactorX, 10));
	                    tmpText.setScale(new Vector3(64 * staticvars.scaleFactorX, 64 * staticvars.scaleFactorX, 1));
	                    tmpText.setText(tmpLevelString);
	                    tmpText.tag = "levels";

				lastLevel = staticvars.getUnlockedLevels();
	                    levelButtons.Add(tmpText);
				}
                    // Played markers go on levels before lastLevel that have a saved levelTime
                    // above zero. The level at lastLevel never gets one, and levels past it get
                    // the locked marker instead.
                    if (tmpLevel - 1 < lastLevel && PlayerPrefs.GetInt("levelTime" + (tmpLevel - 1)) > 0) {
                        new Button3d(staticvars.LEVEL_PLAYED, new Vector3(x * 120 * staticvars.scaleFactorX + Screen.width * t, -i * 80 * staticvars.scaleFactorX + 250 * staticvars.scaleFactorX, -1f));
                    }
                    else if (tmpLevel - 1 > lastLevel)
                        new Button3d(new Vector3(x * 120 * staticvars.scaleFactorX + Screen.width * t, -i * 80 * staticvars.scaleFactorX + 250 * staticvars.scaleFactorX, -1), staticvars.LEVEL_LOCKED);
                    // Records the first level index whose levelTime key reads 0.
                    // PlayerPrefs.GetInt returns 0 for a key never saved, so levels never played
                    // count here.
                    if (levelToSetCamera == -1 && PlayerPrefs.GetInt("levelTime" + (tmpLevel - 1)) == 0) {
                        levelToSetCamera = tmpLevel - 1;
                        print("to camera: " + levelToSetCamera);

                    }

                    tmpLevel++;
                }
            }
        }
        // Finds the page of that level: index 60 gives page 2 and a camera shift of
        // 2*Screen.width, and -1 divides to page 0. Above 502, one is taken off first, so index
        // 504 lands on page 17 instead of 18; page 17 is the furthest that paging reaches.
        int tmp = levelToSetCamera / 28;
        if (levelToSetCamera > 502) {
            tmp = (levelToSetCamera - 1) / 28;
        }
        // The page offset is added to the camera's current x, with y and z set to 0. targetPos
        // copies the result so that later paging starts from here.
        GameObject.Find("Main Camera").gameObject.transform.position = new Vector3(GameObject.Find("Main Camera").gameObject.transform.position[0] + tmp * Screen.width, 0, 0);
        targetPos = GameObject.Find("Main Camera").gameObject.transform.position;
        showHideMoveArrows();
    }

    /// <summary>
    /// Slides the billboards, flies the bugs, moves the clouds, plays button animations, clears
    /// gamePaused once the options panel is back, and reapplies volumes to both sources and
    /// sliders. Muted channels are set to 0.01 rather than zero.
    /// </summary>
    private void Update() {
        foreach (Button3d a in bilboards) {
            // Lerps each billboard by 2*Time.deltaTime of the remaining distance. Once it is
            // within 3 scaled units, it snaps to targetPos and bilboardMoving is cleared, so the
            // easing ends.
            if (a.getLocalPos() != a.targetPos) {
                a.getObject().transform.localPosition = Vector3.Lerp(a.getLocalPos(), a.targetPos, 2 * Time.deltaTime);
                if (Vector3.Distance(a.getObject().transform.localPosition, a.targetPos) < 3 * staticvars.scaleFactorY) {
                    a.setLocalPos(a.targetPos);
                    a.bilboardMoving = false;
                }
            }
        }
        if (!staticvars.musicMuted()) {
            mainMusic.volume = staticvars.getMusicVolume();
        }
        else {
            mainMusic.volume = 0.01f;
        }
        // Exceptions from the bug loop are caught and ignored, so the clouds, buttons and volumes
        // below still update that frame.
        try {
            foreach (Button3d bug in staticvars.bugs) {
                bug.fly();
            }
        }
        catch {
        }
        foreach (Button3d cloud in staticvars.clouds) {
            cloud.doCloudyJobs();
        }
        foreach (Button3d a in buttons) {
            if (a.animated) 
                a.playMoveAnim ();
        }
        // gamePaused clears only when the panel has reached its targetPos and that position is at
        // y 1200*scaleFactorY, compared by exact float equality.
        if (optionsMenu.o.transform.position == optionsMenu.targetPos) {
            if (optionsMenu.o.transform.position[1] == 1200 * staticvars.scaleFactorY) {
                gamePaused = false;
            }
        }
        // The slider positions are rewritten from saved settings every frame, so a drag in
        // checkButtons shows only through the value it saved.
        if (!staticvars.sfxMuted()) {
            sfxSource.volume = staticvars.getSFXVolume();
            sfxVolumeBar.setVolume(staticvars.getSFXVolume());
        }
        else {
            sfxSource.volume = 0.01f;
            sfxVolumeBar.setVolume(0.01f);
        }
        if (!staticvars.musicMuted()) {
            mainMusic.volume = staticvars.getMusicVolume();
            musicVolumeBar.setVolume(staticvars.getMusicVolume());
        }
        else {
            mainMusic.volume = 0.01f;
            musicVolumeBar.setVolume(0.01f);
        }
    }

    bool mouseEnabled = true;
    bool tapShowed = true;

    /// <summary>
    /// Handles input on every OnGUI pass, and Unity can run OnGUI several times in one frame. pos
    /// is the pointer in world units, which include the camera's offset, so it compares directly
    /// with button positions on any page.
    /// </summary>
    private void OnGUI() {
        Vector3 mousePos = Input.mousePosition;
        mousePos.z = 1;
        pos = Camera.main.ScreenToWorldPoint(mousePos);
        // Input.GetMouseButtonDown stays true for the whole frame, so a later OnGUI pass in the
        // same frame finds mouseDown already set. That pass sets holdingMouse and stores
        // previousPos as the start point for swipes.
        if (Input.GetMouseButtonDown(0)) {
            if (mouseDown) {
                holdingMouse = true;
                previousPos = pos;
            }
            mouseDown = true;
        }
        // Releasing the button clears both flags, which ends any drag.
        if (Input.GetMouseButtonUp(0)) {
            if (mouseDown) {
                holdingMouse = false;
            }
            mouseDown = false;
        }
        // In arcade mode (gameMode starting with 'a'), the U key saves unlockedLevel as the level
        // count minus 4 and reloads this scene so the new value is shown.
        if (staticvars.gameMode[0] == 'a' && Input.GetKeyDown("u")) {
            PlayerPrefs.SetInt("unlockedLevel", sortedLevels.levelNames.Length-4);
            Application.LoadLevel("arcademenu");
        }

        if(mouseDown)
            checkButtons ();
        // && binds tighter than ||, so this reads as (arcade mode, pressed, not paused) or
        // (tutorial not played, pressed, not paused).
        if (staticvars.gameMode == "arcade" && mouseDown && !gamePaused || !staticvars.tutorialPlayed() && mouseDown && !gamePaused) {
            // Only presses whose world y is below 70% of half the screen height start the game.
            // Example: on an 800-pixel-high screen, y must be under 280.
            if (pos[1] < Screen.height / 2 * 0.7f) {
                sfxSource.Play();
                levels.setArcadeLevel(staticvars.getUnlockedLevels());
                mouseEnabled = false;
                Application.LoadLevel("gameplay");
            }
        }
        // A swipe turns a page only where level select made its arrows, and must travel more than
        // 50 scaled pixels horizontally. Clearing holdingMouse makes one drag move at most one page.
        if (al != null && !gamePaused && holdingMouse && Vector3.Distance(new Vector3(pos[0], 0, 0), new Vector3(previousPos[0], 0, 0)) > 50 * staticvars.scaleFactorX && pos[0] < previousPos[0]) {
            // A leftward drag pages right while the camera x is at most 16 screen widths, so page
            // 17 is the furthest reachable.
            if (GameObject.Find("Main Camera").gameObject.transform.position[0] <= 16 * Screen.width) {
                moveCameraRight();
            }
            holdingMouse = false;
        }
        if (al != null && !gamePaused && holdingMouse && Vector3.Distance(new Vector3(pos[0], 0, 0), new Vector3(previousPos[0], 0, 0)) > 50 * staticvars.scaleFactorX && pos[0] > previousPos[0]) {
            // A rightward drag pages left only while the camera is at least one screen width to
            // the right, so it cannot go past page 0.
            if (GameObject.Find("Main Camera").gameObject.transform.position[0] >= Screen.width) {
                moveCameraLeft();
            }
            holdingMouse = false;
        }
        if (cameraMoving) {
            moveCamera();
        }
        // broj counts every level button in list order and so equals the level index; pickedLevel
        // takes it for the button under the pointer.
        int pickedLevel = -1;
        int broj = 0;
        foreach (NumberText a in levelButtons) {
            // The pointer must fall inside a box extending getScaleX and getScaleY either side of
            // the text's centre. Example: a number at x 84 with scale 64 accepts pointer x between
            // 20 and 148.
            if (mouseEnabled && !gamePaused && pos[0] > (a.getX() - a.getScaleX()) && pos[0] < (a.getX() + a.getScaleX()) && pos[1] > (a.getY() - a.getScaleY()) && pos[1] < (a.getY() + a.getScaleY())) {
                // Plays the click for any fresh press on a number, even while paging. Loading
                // below also requires the camera to be still.
                if (mouseDown && !holdingMouse) sfxSource.Play();
                if (mouseDown == true && !cameraMoving && !holdingMouse && a.tag == "levels") {
                    print("Starting New Game");

                    pickedLevel = broj;
                    if (pickedLevel != -1 && pickedLevel <= lastLevel) {
                        if (staticvars.gameMode == "puzzle" && !gamePaused) {
                            sfxSource.Play();
                            // In puzzle mode the chosen index goes to levels.setPuzzleLevel before
                            // the scene switch. In other modes gameplay loads with no level set
                            // here.
                            levels.setPuzzleLevel(pickedLevel);
                        }
                        print("load:" + pickedLevel);
                        // Turning mouseEnabled off stops later buttons in this loop and later
                        // OnGUI passes from starting a second load.
                        mouseEnabled = false;
                        Application.LoadLevel("gameplay");
                    }
                }
            }
            broj++;
        }
    }

    /// <summary>
    /// Snaps the camera to the current targetPos first, so a page move that starts mid-ease still
    /// begins on a page boundary. It then targets one Screen.width to the left.
    /// </summary>
    void moveCameraLeft()   {
        GameObject.Find ("Main Camera").gameObject.transform.position = targetPos;
        targetPos = new Vector3 (GameObject.Find ("Main Camera").gameObject.transform.position [0] - Screen.width, 0, 0);
        cameraMoving = true;
        print ("left Arrow Pressed");
    }

    /// <summary>
    /// Same as moveCameraLeft, but one Screen.width to the right.
    /// </summary>
    void moveCameraRight() {
        GameObject.Find("Main Camera").gameObject.transform.position = targetPos;
        targetPos = new Vector3(GameObject.Find("Main Camera").gameObject.transform.position[0] + Screen.width, 0, 0);
        cameraMoving = true;
        print("right Arrow Pressed");
    }

    /// <summary>
    /// Disables the left arrow within half a screen of x 0 and the right arrow from 17 screen
    /// widths on. Both arrows must already exist: only loadButtons builds them, and paging can
    /// start only once al is set.
    /// </summary>
    public void showHideMoveArrows() {
        if (GameObject.Find("Main Camera").gameObject.transform.position[0] <= Screen.width / 2) {
            al.disableButton();
        }
        else {
            al.enableButton();
        }
        if (GameObject.Find("Main Camera").gameObject.transform.position[0] >= 17 * Screen.width) {
            ar.disableButton();
        }
        else {
            ar.enableButton();
        }
    }

    /// <summary>
    /// Clears beenAnimated on the options panel, as the open and close handlers do before they
    /// start its animation.
    /// </summary>
    public void xPressed()   {
        optionsMenu.beenAnimated = false;
    }

    /// <summary>
    /// Blinks the tap prompt: each call flips tapShowed and hides or shows the text to match. It
    /// runs only when Start scheduled it, and Start also created tap then.
    /// </summary>
    private void playTap() {
        if (tapShowed) {
            tap.disableText();
            tapShowed = false;
        }
        else {
            tap.enableText();
            tapShowed = true;
        }
    }

    /// <summary>
    /// Hit-tests every entry of buttons against pos while the pointer is down. Sliders respond on
    /// every pass, so dragging keeps changing the volume. Other buttons act only on a fresh press
    /// with holdingMouse clear.
    /// </summary>
    void checkButtons()
    {
        foreach (Button3d a in buttons)
        {
            if (mouseDown && staticvars.inRect(pos, a) && a.enabled)
            {
                a.highlightGameplay();
                if (mouseDown || holdingMouse)
                {
                    if (a.tag == "volumeScroll")
                    {
                        // Maps the pointer's x across the slider to 0..100. click runs from -2S at
                        // the left edge to 0 at the right, percentage from -100 to 0, and adding
                        // 100 shifts it. Example: centre 10, half-width 100, pointer at 60 gives
                        // click -50, percentage -25, saved volume 75 and setVolume 0.75.
                        float leftX = a.getX() - a.getScaleX();
                        float rightX = a.getX() + a.getScaleX();

                        float width = rightX - leftX;

                        float click = pos[0] - a.getX() - a.getScaleX();

                        float percentage = click * 100 / width;

                        // setMusicVolume takes 0 to 100, while setVolume on the slider takes 0 to
                        // 1.
                        staticvars.setMusicVolume(percentage + 100);

                        mainMusic.volume = staticvars.getMusicVolume();

                        // Plays the click during a drag only when it is not already playing, so
                        // each pass does not restart it.
                        if (!sfxSource.isPlaying)
                            sfxSource.Play();
                        a.setVolume((percentage + 100) / 100);
                    }
                    // Uses the same mapping for the effects slider. It does not set
                    // sfxSource.volume, which Update applies from the saved value.
                    if (a.tag == "sfxvolumeScroll")
                    {
                        float leftX = a.getX() - a.getScaleX();
                        float rightX = a.getX() + a.getScaleX();

                        float width = rightX - leftX;

                        float click = pos[0] - a.getX() - a.getScaleX();

                        float percentage = click * 100 / width;

                        staticvars.setSFXVolume(percentage + 100);
                        if (!sfxSource.isPlaying)
                            sfxSource.Play();
                        a.setVolume((percentage + 100) / 100);
                    }
                }
                // Taps act only on a fresh press; a pass that has set holdingMouse skips them.
                if (mouseDown && !holdingMouse)
                {
                    // Opening pauses input, resets beenAnimated and places the panel at the
                    // camera's x and y 0, animating with the y 1200*scaleFactorY position. The
                    // select-level sign slides from 450 up to 700.
                    if (a.tag == "options" && !gamePaused)
                    {
                        sfxSource.clip = clickButtonSound;
                        sfxSource.Play();
                        gamePaused = true;
                        optionsMenu.beenAnimated = false;

                        optionsMenu.setPos(new Vector3(GameObject.Find("Main Camera").gameObject.transform.position[0], 0 * staticvars.scaleFactorX, -50));
                        optionsMenu.animate(new Vector3(GameObject.Find("Main Camera").gameObject.transform.position[0], 1200 * staticvars.scaleFactorY, -50));
                        if (staticvars.gameMode[0] == 'p' && selectLevel != null) {
                            selectLevel.setLocalPos(new Vector3(0, 450 * staticvars.scaleFactorY, -3f));
                            selectLevel.targetPos = new Vector3(0, 700 * staticvars.scaleFactorY, -3f);
                        }
                    }
                    // Closing mirrors opening: the panel starts at y 1200*scaleFactorY with an
                    // animation toward 0, and the sign slides back from 700 to 450. gamePaused is
                    // left for Update to clear.
                    if (a.tag == "xMenu" && a.enabled)
                    {
                        optionsMenu.beenAnimated = false;
                        optionsMenu.setPos(new Vector3(GameObject.Find("Main Camera").gameObject.transform.position[0], 1200 * staticvars.scaleFactorY, -50));
                        optionsMenu.animate(new Vector3(GameObject.Find("Main Camera").gameObject.transform.position[0], 0 * staticvars.scaleFactorX, -50));

		        sfxSource.clip = clickButtonSound;	
			sfxSource.Play();
                        if (staticvars.gameMode[0] == 'p' && selectLevel != null) {
                            selectLevel.setLocalPos(new Vector3(0, 700 * staticvars.scaleFactorY, -3f));
                            selectLevel.targetPos = new Vector3(0, 450 * staticvars.scaleFactorY, -3f);
                        }
                    }
                    // Both mute buttons share this handler, which calls mutePressed on whichever
                    // one was tapped.
                    if (a.tag == "muteMusic" || a.tag == "muteSfx")
                    {
                        a.mutePressed();
                        sfxSource.clip = clickButtonSound;
                        sfxSource.Play();
                    }
                    // Leaves for the main menu scene.
                    if (a.tag == "backToMainMenu")
                    {
                        sfxSource.clip = clickButtonSound;
                        sfxSource.Play();
                        Application.LoadLevel("mainmenu");
                    }
                    // Once staticvars.fbClicked() is above 2, a tap opens a web page when
                    // gameplay.isNuke is set and the TapForTap app wall otherwise. Every tap then
                    // calls likeUsClicked and sets the LIKE_US texture again.
                    if (a.tag == "likeUs") {
                        if (staticvars.fbClicked() > 2) {
				if(gameplay.isNuke)
					Application.OpenURL("http://www.barnesandnoble.com/s/Examplestudio");
				else
					TapForTap.ShowAppWall();
                        }
                        a.likeUsClicked();
                        likeUs.setUV(staticvars.LIKE_US);
                    }
                    
                    // Grants the pro rewards: the pro flag, a disabled buy button, 15 extra saved
                    // hints, all puzzle levels unlocked and the banner removed, with errors from
                    // the removal ignored. In puzzle mode the scene reloads, so loadButtons
                    // rebuilds the grid with the new unlocks.
                    if (a.tag == "buyProVersion") {
                        if (purchaseTest) {
                            staticvars.setToProVersion();
                            buyProVersion.disableButton();
                            PlayerPrefs.SetInt("hints", PlayerPrefs.GetInt("hints") + 15);
                            staticvars.unlockAllPuzzleLevels();
                            try { hideTapForTapBanner(); } catch {}
				if(staticvars.gameMode=="puzzle")
					Application.LoadLevel("arcademenu");
                        }
                        else {
                            // Otherwise the purchase goes through InAppManager with this scene's
                            // name and the pro product id. onPurchased applies the same rewards
                            // when it is given that product.
                            InAppManager.instance.buy("arcademenu", InAppManager.productPro);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Grants the same rewards as the purchaseTest path, but only for an item whose Id matches
    /// InAppManager.productPro; any other item is ignored.
    /// </summary>
    public void onPurchased(PurchasableItem item) {
        if (item.Id == InAppManager.productPro) {
            staticvars.setToProVersion();
            buyProVersion.disableButton();
            PlayerPrefs.SetInt("hints", PlayerPrefs.GetInt("hints") + 15);
            staticvars.unlockAllPuzzleLevels();
            try {
                hideTapForTapBanner();
            } catch {
            }
            if (staticvars.gameMode == "puzzle")
                Application.LoadLevel("arcademenu");
        }
    }
}
