/*
 * Runs one level of a 7 by 7 falling-piece puzzle. Start builds the board into
 * staticvars.clickableObjects from a level array, along with the menus, billboards, shadows and
 * projector ufo, and Update then drives every frame. Each frame moves billboards and texts toward
 * their targetPos, animates boxes in updateList, lets pieces fall into empty cells below when
 * nothing is moving, turns presses into swaps with neighbouring cells, and asks testForConnections
 * and staticvars.conditions whether the level is won, lost or still going. Every swap pushes a
 * grid snapshot, the move's two indexes and the score onto undoList, movesList and scoresList,
 * which undo and the arcade ufo rewind pop together. OnGUI samples the pointer into pos and moused
 * before checkButtons handles the top bar, the two menus, volume drags and purchases, and Start
 * resets the static state because static fields outlive the scene reloads used for restart and
 * next level.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Security.Cryptography;


public class gameplay : MonoBehaviour
{

    /// <summary>
    /// Move budget read from the level data; doHint passes moves - movesUsedForHint to HintManager
    /// as the net number of moves made so far.
    /// </summary>
    private int moves;
    /// <summary>
    /// In puzzle mode these are the moves left: the count drops by one per swap, undo adds one
    /// back, and it goes negative once the budget is exceeded. In arcade mode it starts at 999, so
    /// 999 - movesUsed is the move count used in the score formula.
    /// </summary>
    private int movesUsed;
    private Vector3 pos = new Vector3(0, 0, 0);
    /// <summary>
    /// Level array the board was built from; createGrid writes into it only the cells of its input
    /// whose texture is not "empty".
    /// </summary>
    public static int[] levelGrid;
    /// <summary>
    /// Box picked up by the current press, or null; it is cleared on mouse release and after each
    /// swap.
    /// </summary>
    private Box selectedObject;
    public static AudioSource audioSource;
    private static AudioSource mainMusic;
    /// <summary>
    /// endTime and timeLeft form a countdown that holds while paused: each paused frame Update
    /// pushes endTime forward to Time.time + timeLeft, and otherwise it recomputes timeLeft from
    /// endTime.
    /// </summary>
    public static float endTime;
    public static float timeLeft;
    public static float gameReadyendTime;
    public static float gameReadytimeLeft;
    /// <summary>
    /// Top-centre label that shows the elapsed time in puzzle mode and the running score in arcade
    /// mode; it is only built once the tutorial has been played.
    /// </summary>
    public static NumberText timer;
    public static Button3d SpareButton;
    private Button3d optionsMenu;
    private Button3d xMenu;
    private Button3d musicVolumeBar;
    private Button3d sfxVolumeBar;
    private Button3d muteMusic;
    private Button3d muteSfx;
    private Button3d hintMenu;
    private Button3d useAHint;
    private Button3d backToMainMenu;
    private Button3d likeUs;
    private Button3d likeUs2;
    private Button3d buy10Hints;
    private Button3d buy25Hints;
    private Button3d buyProVersion;
    private Button3d buyProVersion2;
    private Button3d tutorialArrow;
    private Button3d hintXMenu;
    private Button3d ufo;

    /// <summary>
    /// Board input and the clock run only while this is false. Opening the options or hint menu
    /// sets it, closing them or calling disableMenus clears it, and a win sets it again.
    /// </summary>
    public bool gamePaused = true;

    /// <summary>
    /// Texts that glide to their targetPos in Update. In puzzle mode with a saved best time it
    /// holds the moves counter and the best-time line, which playMessagesAnimation alternates.
    /// </summary>
    private List<NumberText> messages = new List<NumberText>();
    private NumberText movesCounter;
    private NumberText bestTimeText;
    private NumberText hintNumber;
    /// <summary>
    /// Cooldown for the use-a-hint button: it is cleared on use and restored by activateHint six
    /// seconds later.
    /// </summary>
    private bool hintAvailable = true;

    /// <summary>
    /// Set by OnGUI while the primary button is held; it gates checkButtons, board clicks and the
    /// first tap that starts an arcade level.
    /// </summary>
    public bool moused = false;

    /// <summary>
    /// Seconds of play, counted by Update only while not paused, not resetting and with no ufo
    /// flying; Minutes and Seconds are split from it, and currentTime holds the formatted text.
    /// </summary>
    public float timerC = 0;
    public string currentTime = "0";
    public float Minutes;
    public float Seconds;

    /// <summary>
    /// Set by a repeated press event while moused is already true, so tap actions in checkButtons
    /// fire once per press while volume drags keep responding.
    /// </summary>
    private bool holdingMouse;
    /// <summary>
    /// True while updateList has boxes animating; it blocks selection, undo, connection tests and
    /// button handling.
    /// </summary>
    private bool objectsUpdating = false;

    private Button3d wellDone;
    private Button3d tooManyMoves;
    private Button3d tryAgain;
    private Button3d noMoreTime;
    private Button3d pressBackButton;
    private Button3d hintCantHelp;
    private Button3d noWayOut;
    private Button3d bestTime;

    /// <summary>
    /// The three end-of-arcade billboards created in testConditions, moved by their own loop in
    /// Update.
    /// </summary>
    private List<Button3d> gameFinishedBilboards = new List<Button3d>();

    /// <summary>
    /// Set when a puzzle hint finds no move; it keeps the hint button and board input off and keeps
    /// pressBackButton shown until undo clears it.
    /// </summary>
    private bool hintCantHelpBool = false;
    /// <summary>
    /// Set when staticvars.conditions reports no more moves; it has the same blocking effect, and
    /// in arcade mode it also blocks undo.
    /// </summary>
    private bool noWayOutBool = false;

    /// <summary>
    /// Starts at the level's move budget, drops by one per swap and rises by one per undo. For
    /// example, with a budget of 5 and two swaps made it is 3, so doHint passes 5 - 3 = 2.
    /// </summary>
    private int movesUsedForHint;

    /// <summary>
    /// Time the win or loss music last started; win music is replayed once 8 seconds have passed
    /// since then.
    /// </summary>
    private float finishLevelTime;

    /// <summary>
    /// How far the displayed arcade score has counted up past the saved score in count().
    /// </summary>
    private int tempScoreCounter = 0;

    private bool bestTimeBool = false;

    /// <summary>
    /// count() advances the displayed score only on every sixth call.
    /// </summary>
    private int skipFramesCounter = 0;

    private Box tutorialMuzzy;
    private NumberText tutorialInstructions;
    private bool tutorialPlayed = false;
    /// <summary>
    /// Created only when the last arcade level is won; Update plays its animation every frame once
    /// it exists.
    /// </summary>
    private UfoController gameFinishedUfo;

    private bool didTutorialHint = false;
    public static gameplay instance;
    private bool tutorialTextLoaded;
    private List<NumberText> tutorialTextList = new List<NumberText>();
    /// <summary>
    /// Column x the hint ufo is flying to in ufoPickUp.
    /// </summary>
    private float ufoTargetX;
    /// <summary>
    /// -1 while idle. Values 0 to 6 pick the column the hint ufo is lifting, and 10 sends it off
    /// screen before ufoEnum runs.
    /// </summary>
    private int pickingIndex = -1;
    private int[] PickUpList;
    /// <summary>
    /// False while ufoPickUp chooses the next column target; true while the ufo flies to that
    /// target and lifts the column.
    /// </summary>
    private bool picking = false;

    private NumberText dointhintLineOne;
    private NumberText dointhintLineTwo;
    /// <summary>
    /// Visibility of the blinking "hint in progress" pair, toggled by playDoingHint.
    /// </summary>
    private bool doingHintShowed = false;





    private NumberText scoreMenu;
    private NumberText tap;
    private NumberText scoreText;
    private NumberText levelName;
    private NumberText levelText;
    /// <summary>
    /// Visibility of the blinking "tap to play" text, toggled by playTap.
    /// </summary>
    private bool tapShowed = true;

    public static Color defaultcolor = Color.black;
    public static Color highlightColor = new Color(0.1f, 0.1f, 0.1f, 1f);
    private static int score = 0;
    /// <summary>
    /// One-based number of the level being played, compared with the unlocked count when a level is
    /// won.
    /// </summary>
    public static int level = 0;
    public static bool mouseDown = false;

    public static AudioClip brakeSound = (AudioClip)Resources.Load("sounds/matching_muzzy");
    private static AudioClip youwinSound = (AudioClip)Resources.Load("sounds/win_level");
    private static AudioClip youloseSound = (AudioClip)Resources.Load("sounds/fail_level");
    private static AudioClip clickSound = (AudioClip)Resources.Load("sounds/push_muzzy");
    private static AudioClip pushSound = (AudioClip)Resources.Load("sounds/push_muzzy");
    private static AudioClip fallSound = (AudioClip)Resources.Load("sounds/drop_muzzy");
    private static AudioClip swapSound = (AudioClip)Resources.Load("sounds/swap_muzzy");
    private static AudioClip ufoSound = (AudioClip)Resources.Load("sounds/ufo");
    private static AudioClip clickButtonSound = (AudioClip)Resources.Load("sounds/click_new");
    private static AudioClip odbrojavanjeSound = (AudioClip)Resources.Load("sounds/odbrojavanje");
    public static AudioClip falledSound = (AudioClip)Resources.Load("sounds/pao_na_nesto");

    public static bool gameStarted = false;

    public static bool mute = false;

    /// <summary>
    /// Grid snapshots taken before each swap and popped by undo and ufoEnum; movesList and
    /// scoresList grow and shrink in step with it.
    /// </summary>
    public static List<int[]> undoList = new List<int[]>();

    public static bool gameReady = false;

    /// <summary>
    /// The two boxes of the active hint. While it is non-empty, only a swap between these two is
    /// accepted and stopHighlight leaves highlights alone.
    /// </summary>
    public static List<Box> hintList = new List<Box>();
    /// <summary>
    /// Boxes to pulse as candidates: the neighbours of the selected box, or the hint pair.
    /// </summary>
    public static List<Box> highlightList = new List<Box>();
    public static int highlightCounter = 0;
    /// <summary>
    /// Set when the level is lost (moves exceeded, no way out in arcade, or time up); it stops the
    /// clock and board input until undo clears it or the scene reloads.
    /// </summary>
    private static bool resetLevel = false;
    /// <summary>
    /// Set on a win; Update then runs only the end-of-level branch instead of input handling.
    /// </summary>
    private static bool youwin = false;
    /// <summary>
    /// Boxes with a move in progress; while it holds any, Update animates them instead of testing
    /// gravity.
    /// </summary>
    public static List<Box> updateList = new List<Box>();

    /// <summary>
    /// Start loads a level only when this is "gameplay"; any other value leaves the board built
    /// from levels.emptyField.
    /// </summary>
    public static string mode = "gameplay";
    /// <summary>
    /// Every menu and top-bar button that checkButtons scans each OnGUI call; each one's tag
    /// selects its action.
    /// </summary>
    public static List<Button3d> buttons = new List<Button3d>();
    private static List<GameObject> shadows = new List<GameObject>();
    /// <summary>
    /// Shared anchor points: the left and right rope sprites of both menus are built on these two
    /// positions.
    /// </summary>
    private static Vector3[] konopciZaTablu = new Vector3[2];

    /// <summary>
    /// gameplayScore before each swap; arcade undo and ufoEnum restore it from here.
    /// </summary>
    public static List<int> scoresList = new List<int>();

    /// <summary>
    /// Arcade score shown in timer; it starts at the saved arcade score and is the base that the
    /// level bonus in count() is added to.
    /// </summary>
    public static int gameplayScore = 0;

    /// <summary>
    /// x of the seven columns, filled from the top row by createGrid while ufoFlying is set and
    /// handed to the ufo projection.
    /// </summary>
    public static List<float> ufoXList = new List<float>();

    /// <summary>
    /// While true, createGrid hides new boxes with setOnTempX, and the clock, board clicks and menu
    /// buttons stay idle.
    /// </summary>
    public static bool ufoFlying = true;

    /// <summary>
    /// Pair of cell indexes for each swap, target first, kept for HintManager.findHint and popped
    /// alongside undoList.
    /// </summary>
    public static List<int[]> movesList = new List<int[]>();
    /// <summary>
    /// Billboards wait above the screen here, come into view by targeting (0, 0, -3), and leave
    /// downward to bilboardAnimDownPos, which ends the level once reached.
    /// </summary>
    private static Vector3 bilboardAnimUpPos = new Vector3(0, 1000 * staticvars.scaleFactorY, -3);
    private static Vector3 bilboardAnimDownPos = new Vector3(0, -750 * staticvars.scaleFactorY, -3);
    private static List<Button3d> bilboards = new List<Button3d>();

    public static float[] indexes = new float[7];

    /// <summary>
    /// Set by disableMenus on tutorial levels; Update then runs doHint and loadTutorialMuzzy once
    /// and clears it.
    /// </summary>
    public static bool doTutorialHint = false;

    public static bool loadShadowsBool = false;
    private static float shadowDistance = 0f;

    /// <summary>
    /// When true, the buy buttons grant their items at once instead of calling InAppManager.
    /// </summary>
    public static bool purchaseTest = false;
    /// <summary>
    /// Flag that hides the hint purchase buttons, grants a free hint every tenth level win, and
    /// makes likeUs open a web page instead of the ad app wall.
    /// </summary>
    public static bool isNuke = false;

    /// <summary>
    /// Cell indexes of each column from bottom to top, with index = row * 7 + column and row 0 at
    /// the top: one is the leftmost column (42 up to 0), seven the rightmost (48 up to 6).
    /// </summary>
    private static int[] one = { 42, 35, 28, 21, 14, 7, 0 };
    private static int[] two = { 43, 36, 29, 22, 15, 8, 1 };
    private static int[] three = { 44, 37, 30, 23, 16, 9, 2 };
    private static int[] four = { 45, 38, 31, 24, 17, 10, 3 };
    private static int[] five = { 46, 39, 32, 25, 18, 11, 4 };
    private static int[] six = { 47, 40, 33, 26, 19, 12, 5 };
    private static int[] seven = { 48, 41, 34, 27, 20, 13, 6 };

    /// <summary>
    /// True from an arcade hint that found no move until the ufo flies out after the rewind;
    /// ufoPickUp then runs the hint again and stops the blinking text.
    /// </summary>
    public static bool ufoTimeTraveler = false;

    /// <summary>
    /// Initialises the TapForTap ad library, prepares its interstitial and app wall, and shows the
    /// banner unless the player owns the pro version.
    /// </summary>
    void Awake()
    {
        TapForTap.initialize("YOUR_TAPFORTAP_API_KEY");
        TapForTap.PrepareInterstitial();
        TapForTap.PrepareAppWall();

        if (!staticvars.getIsProVersion())
        {
            showTapForTapBanner();
        }
    }

    static void showTapForTapBanner()
    {
        TapForTap.CreateAdView(TapForTapVerticalAlignment.Bottom,
                        TapForTapHorizontalAlignment.Right);
    }

    static void hideTapForTapBanner()
    {
        TapForTap.RemoveAdView();
    }

    /// <summary>
    /// Builds 49 fresh Boxes in row-major order, replacing the contents of
    /// staticvars.clickableObjects, so grid must hold at least 49 entries. Row i and column j each
    /// run from -3 to 3 with spacing a = 100 * scaleFactorX, so index = (i + 3) * 7 + (j + 3). For
    /// example, index 10 is i = -2, j = 0, placed at (0, 2a).
    /// </summary>
    public static void createGrid(int[] grid)
    {
        float width = 4;
        float height = 4;
        staticvars.clickableObjects.Clear();
        int index = 0;
        float a = 100 * staticvars.scaleFactorX;        
        for (int i = -3; i < height; i++)
        {
            for (int j = -3; j < width; j++)
            { 
                Box newBox = new Box(j * a, -i * a, index);
                // While the ufo is flying, each new box starts hidden through setOnTempX, and the
                // first seven boxes (the top row) record the column x values for the projection.
                if (ufoFlying == true)
                {
                    newBox.setOnTempX();
                    if (ufoXList.Count < 7)
                    {
                        ufoXList.Add(j * a);
                    }
                }
                newBox.setTexture(grid[index]);
                // Entries whose texture is "empty" are not copied, so those cells of levelGrid
                // keep their earlier values.
                if (staticvars.texturesList[grid[index]] != "empty")
                {
                    levelGrid[index] = grid[index];
                }
                index++;
                staticvars.clickableObjects.Add(newBox);
            }
        }
    }

    /// <summary>
    /// Adds one white directional light for the lit materials of the boxes and shadows.
    /// </summary>
    public static void setupLights()
    {
        GameObject newGo = new GameObject("The Light");
        newGo.AddComponent<Light>();
        newGo.light.color = Color.white;
        newGo.light.type = LightType.Directional;
    }

    /// <summary>
    /// Run every 15 seconds by InvokeRepeating from Start.
    /// </summary>
    private void clearMemory()
    {
        Resources.UnloadUnusedAssets();
    }

    // Use this for initialization
    void Start()
    {
        // instance lets other classes reach this behaviour; the tutorial flag is read once here
        // and decides between the tutorial board and the real one.
        instance = this;
        tutorialPlayed = staticvars.tutorialPlayed();
        
        // Meshes, textures and scale factors must be ready before any Box or Button3d below is
        // built.
        staticvars.createMesh();
        staticvars.loadTextures();
        staticvars.loadBillboardsTextures();

        staticvars.setScaleFactor();

        // Static lists and flags survive Application.LoadLevel, so each restart or next level
        // empties them here before the new board is built.
        movesList.Clear();
        ufoFlying = true;
        ufoXList.Clear();

        undoList.Clear();
        ufoTimeTraveler = false;

        updateList.Clear();

        levelGrid = levels.emptyField;
        bilboards.Clear();
        doTutorialHint = false;
        loadShadowsBool = false;
        shadows.Clear();


        if (mode == "gameplay")
        {
            // In arcade mode movesUsed is set to 999 and only counts swaps; in puzzle mode it is
            // the real budget.
            if (staticvars.gameMode == "arcade")
            {                
                if (tutorialPlayed == false)
                {
                    levelGrid = levels.getTutorialLevelArray();
                }
                else
                {
                    levelGrid = levels.getArcadeLevelArray();
                }

                createGrid(levelGrid);
                moves = levels.getPuzzleLevelMoves();
                movesUsed = 999;
                movesUsedForHint = levels.getPuzzleLevelMoves();
                level = levels.getArcadeLevel() + 1;
            }

            if (staticvars.gameMode == "puzzle")
            {
                if (tutorialPlayed == false)
                {
                    levelGrid = levels.getTutorialLevelArray();                    
                }
                else
                {
                    levelGrid = levels.getPuzzleLevelArray();
                }

                createGrid(levelGrid);
                moves = levels.getPuzzleLevelMoves();
                movesUsed = levels.getPuzzleLevelMoves();
                movesUsedForHint = levels.getPuzzleLevelMoves();
                level = levels.getPuzzleLevel() + 1;
            }
        }

        GameObject.Find("Main Camera").camera.backgroundColor = Color.grey;
        // An orthographic size of half the screen height gives one world unit per screen pixel
        // vertically, which the pixel offsets times scaleFactor below rely on.
        GameObject.Find("Main Camera").camera.orthographicSize = Screen.height / 2;
        GameObject.Find("background").guiTexture.texture = staticvars.getRandomBackground();
        defaultcolor = Color.grey;
        setupLights();
        // Two sources are used: audioSource for one-shot and looping effects, and mainMusic for
        // the theme and the win or lose tune.
        audioSource = (AudioSource)gameObject.AddComponent("AudioSource");
        audioSource.clip = brakeSound;
        audioSource.volume = staticvars.getSFXVolume();
        mainMusic = (AudioSource)gameObject.AddComponent("AudioSource");
        mainMusic.clip = (AudioClip)Resources.Load("sounds/maintheme");
        mainMusic.loop = true;
        mainMusic.Play();
        mainMusic.volume = staticvars.getMusicVolume();
        timerC = 0f;
        Minutes = 0f;
        Seconds = 0f;
        gameReady = false;
        gameReadytimeLeft = 0;
        gameReadyendTime = Time.time + 3;
        hintList.Clear();
        highlightList.Clear();
        selectedObject = null;
        resetLevel = false;
        youwin = false;        
        score = 0;


        // Settles any piece floating over empty cells before the first check; connections are only
        // looked for if no box started moving.
        testForGravity();

        bool alreadyMoving = false;
        foreach (Box b in staticvars.clickableObjects)
        {
            if (b.isMoving())
            {
                alreadyMoving = true; break;   
            }
        }

        if (alreadyMoving == false)
        {
            testForConnections.FindConnections();
        }
        
        // The counters and the "hint in progress" texts exist only once the tutorial is done,
        // which is why later code wraps movesCounter and timer calls in try blocks.
        if (tutorialPlayed == true)
        {
            if ((staticvars.gameMode == "puzzle") || (mode == "editor"))
            {
                timer = new NumberText(new Vector3(0 * staticvars.scaleFactorX, 466 * staticvars.scaleFactorY, -950));
                timer.setText("0");                
                timer.setScale(new Vector3(64 * staticvars.scaleFactorX, 64 * staticvars.scaleFactorX, 1f));

                movesCounter = new NumberText(new Vector3(0 * staticvars.scaleFactorX, 390 * staticvars.scaleFactorY, -950));
                movesCounter.playAnim = true;
                movesCounter.setText("you have " + movesUsed.ToString() + " moves");
                // Below 2 the singular wording is used, for example "you have 1 move".
                if (movesUsed < 2)
                {
                    movesCounter.setText("you have " + movesUsed.ToString() + " move");
                }
                movesCounter.setScale(new Vector3(32 * staticvars.scaleFactorX, 32 * staticvars.scaleFactorX, 1f));
            }

            if (staticvars.gameMode == "arcade")
            {
                timer = new NumberText(new Vector3(0 * staticvars.scaleFactorX, 466 * staticvars.scaleFactorY, -950));
                timer.setText( ((int)staticvars.getArcadeScore()).ToString() );
                timer.setScale(new Vector3(64 * staticvars.scaleFactorX, 64 * staticvars.scaleFactorX, 1f));
                timer.playAnim = true;

                // Two-line "hint in progress" message for the arcade ufo hint, built hidden and
                // blinked by playDoingHint.
                dointhintLineOne = new NumberText(new Vector3(0 * staticvars.scaleFactorX, 32 * staticvars.scaleFactorX, -1000));
                dointhintLineOne.setScale(new Vector3(64 * staticvars.scaleFactorX, 64 * staticvars.scaleFactorX, 1f));

                dointhintLineOne.setText("hint");
                dointhintLineOne.disableText();

                dointhintLineTwo = new NumberText(new Vector3(0 * staticvars.scaleFactorX, -32 * staticvars.scaleFactorX, -1000));
                dointhintLineTwo.setScale(new Vector3(64 * staticvars.scaleFactorX, 64 * staticvars.scaleFactorX, 1f));

                dointhintLineTwo.setText("in progress");
                dointhintLineTwo.disableText();
            }
        }

        
        gameplayScore = (int)staticvars.getArcadeScore();

            // Every billboard starts above the screen with targetPos equal to its position, so
            // Update leaves it still until code gives it a target.
            bilboardAnimUpPos = new Vector3(0, 1000 * staticvars.scaleFactorY, -3);
            wellDone = new Button3d(bilboardAnimUpPos);
            wellDone.setUV(staticvars.WELL_DONE);
            wellDone.targetPos = bilboardAnimUpPos;

            tryAgain = new Button3d(bilboardAnimUpPos);
            tryAgain.setUV(staticvars.TRY_AGAIN);
            tryAgain.targetPos = bilboardAnimUpPos;

            tooManyMoves = new Button3d(bilboardAnimUpPos);
            tooManyMoves.setUV(staticvars.TOO_MANY_MOVES);
            tooManyMoves.targetPos = bilboardAnimUpPos;

            noMoreTime = new Button3d(bilboardAnimUpPos);
            noMoreTime.setUV(staticvars.NO_MORE_TIME);
            noMoreTime.targetPos = bilboardAnimUpPos;

            pressBackButton = new Button3d(bilboardAnimUpPos);
            pressBackButton.setUV(staticvars.PRESS_BACK_BUTTON);
            pressBackButton.targetPos = bilboardAnimUpPos;
            
            hintCantHelp = new Button3d(bilboardAnimUpPos);
            hintCantHelp.setUV(staticvars.HINT_CANT_HELP);
            hintCantHelp.targetPos = bilboardAnimUpPos;

            noWayOut = new Button3d(bilboardAnimUpPos);
            noWayOut.setUV(staticvars.NO_WAY_OUT);
            noWayOut.targetPos = bilboardAnimUpPos;

            bestTime = new Button3d(bilboardAnimUpPos);
            bestTime.setUV(staticvars.BEST_TIME);
            bestTime.targetPos = bilboardAnimUpPos;

            
            bilboards.Add(wellDone);
            bilboards.Add(tryAgain);
            bilboards.Add(tooManyMoves);
            bilboards.Add(noMoreTime);
            bilboards.Add(pressBackButton);
            bilboards.Add(hintCantHelp);
            bilboards.Add(noWayOut);
            bilboards.Add(bestTime);
        

        SpriteAtlases.particles.Clear();

        buttons.Clear();        
        // Top bar of options, restart, hint and undo arrow at y = 466 * scaleFactorY; checkButtons
        // acts on each button's tag.
        Button3d optionsButton = new Button3d(new Vector3(-334 * staticvars.scaleFactorX, 466 * staticvars.scaleFactorY, 1));
        optionsButton.setUV(staticvars.MENU_OPTIONS_BUTTON); buttons.Add(optionsButton);
        optionsButton.tag = "options";
        Button3d restartButton = new Button3d(new Vector3(-260 * staticvars.scaleFactorX, 466 * staticvars.scaleFactorY, 1));
        restartButton.setUV(staticvars.RESTART_BUTTON); buttons.Add(restartButton);
        restartButton.tag = "restart";
        Button3d hintButton = new Button3d(new Vector3(260 * staticvars.scaleFactorX, 466 * staticvars.scaleFactorY, 1));
        hintButton.setUV(staticvars.HINT_BUTTON); buttons.Add(hintButton);
        hintButton.tag = "hint";
        Button3d arrowButton = new Button3d(new Vector3(334 * staticvars.scaleFactorX, 466 * staticvars.scaleFactorY, 1));
        arrowButton.setUV(staticvars.ARROW_BUTTON); buttons.Add(arrowButton);
        // Both menus are Button3d panels; the widgets parented to them below move with them.
        optionsMenu = new Button3d(new Vector3(0, 0, -0.9f)); optionsMenu.setUV(staticvars.OPTIONS_MENU); buttons.Add(optionsMenu);
        Vector3 optionsMenuPos = new Vector3(-200 * staticvars.scaleFactorX, 789 * staticvars.scaleFactorY, 1);
        hintMenu = new Button3d(new Vector3(0, 0, -0.9f)); hintMenu.setUV(staticvars.HINT_MENU); buttons.Add(hintMenu);
        xMenu = new Button3d(new Vector3(210 * staticvars.scaleFactorX, 210 * staticvars.scaleFactorX, -2f));
        xMenu.setUV(staticvars.X); buttons.Add(xMenu);
        xMenu.tag = "xMenu";

        hintXMenu = new Button3d(new Vector3(210 * staticvars.scaleFactorX, 210 * staticvars.scaleFactorX, -2f));
        hintXMenu.setUV(staticvars.X); buttons.Add(hintXMenu);
        hintXMenu.tag = "hintXMenu";

        arrowButton.tag = "arrow";

        staticvars.bugs.Clear();
        Button3d grass1 = new Button3d(new Vector3(0f, -Screen.height / 2 + 128 * staticvars.scaleFactorX, -950)); grass1.setUV(staticvars.GRASS1);

        // Each volume control is a pair: the scroll is the button checkButtons reacts to, and its
        // volumeBar is the sprite behind it.
        Button3d musicVolumeBarSprite = new Button3d(new Vector3(10 * staticvars.scaleFactorX, 120 * staticvars.scaleFactorX, -2f));
        musicVolumeBarSprite.setUV(staticvars.VOLUME_BAR);

        Button3d musicVolumeBarScroll = new Button3d(new Vector3(10 * staticvars.scaleFactorX, 120 * staticvars.scaleFactorX, -1f));
        musicVolumeBarScroll.setUV(staticvars.VOLUME_SCROLL);
        musicVolumeBarScroll.volumeBar = musicVolumeBarSprite;
        musicVolumeBarScroll.setVolume(staticvars.getMusicVolume());
        buttons.Add(musicVolumeBarScroll);
        musicVolumeBarScroll.tag = "volumeScroll";
        musicVolumeBar = musicVolumeBarScroll;

        Button3d sfxVolumeBarSprite = new Button3d(new Vector3(10 * staticvars.scaleFactorX, 50 * staticvars.scaleFactorX, -2f));
        sfxVolumeBarSprite.setUV(staticvars.VOLUME_BAR);
        Button3d sfxVolumeBarScroll = new Button3d(new Vector3(10 * staticvars.scaleFactorX, 50 * staticvars.scaleFactorX, -1f));
        sfxVolumeBarScroll.setUV(staticvars.VOLUME_SCROLL);
        sfxVolumeBarScroll.volumeBar = sfxVolumeBarSprite;
        sfxVolumeBarScroll.setVolume(staticvars.getSFXVolume());
        buttons.Add(sfxVolumeBarScroll);
        sfxVolumeBarScroll.tag = "sfxvolumeScroll";
        sfxVolumeBar = sfxVolumeBarScroll;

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

        hintNumber = new NumberText(new Vector3(5 * staticvars.scaleFactorX, 150 * staticvars.scaleFactorX, -3f));
        hintNumber.setScale(new Vector3(32 * staticvars.scaleFactorX, 32 * staticvars.scaleFactorX, 1f));
        hintNumber.font = "hint";
        useAHint = new Button3d(new Vector3(0 * staticvars.scaleFactorX, 90 * staticvars.scaleFactorX, -3f));
        useAHint.setUV(staticvars.USE_A_HINT);
        useAHint.tag = "useAHint";
        buttons.Add(useAHint); 

        // Hint count wording: 1 is singular, 0 disables useAHint, and any other count is shown as
        // a number.
        if (staticvars.hints() == 1)
        {
            hintNumber.setText("you have 1 hint");
        }

        else if (staticvars.hints() == 0)
        {
            hintNumber.setText("no hints");
            useAHint.disableButton();
        }
        else
        {
            hintNumber.setText("you have " + staticvars.hints() + " hints");
        }

        backToMainMenu = new Button3d(new Vector3(0 * staticvars.scaleFactorX, -150 * staticvars.scaleFactorX, -3f));
        backToMainMenu.setUV(staticvars.BACK_TO_MAIN_MENU);
        backToMainMenu.tag = "backToMainMenu";
        buttons.Add(backToMainMenu);          

        likeUs = new Button3d(new Vector3(0 * staticvars.scaleFactorX, -90 * staticvars.scaleFactorX, -3f));
        likeUs.setUV(staticvars.LIKE_US);
        likeUs.tag = "likeUs";
        buttons.Add(likeUs);

        likeUs2 = new Button3d(new Vector3(0 * staticvars.scaleFactorX, -90 * staticvars.scaleFactorX, -3f));
        likeUs2.setUV(staticvars.LIKE_US);
        likeUs2.tag = "likeUs";
        buttons.Add(likeUs2);

        // Hint purchase buttons exist only when isNuke is false; the parenting below repeats the
        // same test, so they are never touched when absent.
        if (!isNuke)
        {
            buy10Hints = new Button3d(new Vector3(0 * staticvars.scaleFactorX, -30 * staticvars.scaleFactorX, -3f));
            buy10Hints.setUV(staticvars.BUY_10_HINTS);
            buy10Hints.tag = "buy10Hints";
            buttons.Add(buy10Hints);

            buy25Hints = new Button3d(new Vector3(0 * staticvars.scaleFactorX, 30 * staticvars.scaleFactorX, -3f));
            buy25Hints.setUV(staticvars.BUY_25_HINTS);
            buy25Hints.tag = "buy25Hints";
            buttons.Add(buy25Hints);
        }

        //The two ropes
        konopciZaTablu[0] = new Vector3(-200 * staticvars.scaleFactorX, 500 * staticvars.scaleFactorX, 1);
        konopciZaTablu[1] = new Vector3(200 * staticvars.scaleFactorX, 500 * staticvars.scaleFactorX, 1);
        Button3d rope1 = new Button3d(konopciZaTablu[0]);
        rope1.setUV(staticvars.ROPE_TEXTURE);
        Button3d rope2 = new Button3d(konopciZaTablu[1]);
        rope2.setUV(staticvars.ROPE_TEXTURE);

        Button3d rope1a = new Button3d(konopciZaTablu[0]);
        rope1a.setUV(staticvars.ROPE_TEXTURE);
        Button3d rope2a = new Button3d(konopciZaTablu[1]);
        rope2a.setUV(staticvars.ROPE_TEXTURE);
        
        // Parenting the options widgets to optionsMenu lets a single setPos or animate call on the
        // menu move them all.
        musicVolumeBar.getObject().transform.parent = optionsMenu.getObject().transform;
        musicVolumeBar.volumeBar.getObject().transform.parent = optionsMenu.getObject().transform;
        sfxVolumeBarScroll.getObject().transform.parent = optionsMenu.getObject().transform;
        sfxVolumeBarSprite.getObject().transform.parent = optionsMenu.getObject().transform;
        xMenu.getObject().transform.parent = optionsMenu.getObject().transform;
        muteSfx.getObject().transform.parent = optionsMenu.getObject().transform;
        muteMusic.getObject().transform.parent = optionsMenu.getObject().transform;
        backToMainMenu.getObject().transform.parent = optionsMenu.getObject().transform;
        likeUs.getObject().transform.parent = optionsMenu.getObject().transform;

        // The pro-version buttons exist only for non-pro players, one on each menu; both carry the
        // same tag.
        if (!staticvars.isProVersion)
        {
            buyProVersion = new Button3d(new Vector3(0 * staticvars.scaleFactorX, -30 * staticvars.scaleFactorX, -3f));
            buyProVersion.setUV(staticvars.BUY_PRO_VERSION);
            buyProVersion.tag = "buyProVersion";
            buttons.Add(buyProVersion);

            buyProVersion.getObject().transform.parent = optionsMenu.getObject().transform;

            //hint menu

            buyProVersion2 = new Button3d(new Vector3(0 * staticvars.scaleFactorX, -150 * staticvars.scaleFactorX, -3f));
            buyProVersion2.setUV(staticvars.BUY_PRO_VERSION);
            buyProVersion2.tag = "buyProVersion";
            buttons.Add(buyProVersion2);

            buyProVersion2.getObject().transform.parent = hintMenu.getObject().transform;

        }

        

        rope1.getObject().transform.parent = optionsMenu.getObject().transform;
        rope2.getObject().transform.parent = optionsMenu.getObject().transform;

        optionsMenu.setPos(optionsMenuPos);

        hintXMenu.getObject().transform.parent = hintMenu.getObject().transform;

        
        if(!isNuke)
        {
            buy10Hints.getObject().transform.parent = hintMenu.getObject().transform;
            buy25Hints.getObject().transform.parent = hintMenu.getObject().transform;
        }
        useAHint.getObject().transform.parent = hintMenu.getObject().transform;
        hintNumber.getObject().transform.parent = hintMenu.getObject().transform;        
        likeUs2.getObject().transform.parent = hintMenu.getObject().transform;

        rope1a.getObject().transform.parent = hintMenu.getObject().transform;
        rope2a.getObject().transform.parent = hintMenu.getObject().transform;

        // Both menus are parked above the screen at y = 1200 * scaleFactorY until a top-bar button
        // opens one of them.
        hintMenu.setPos(new Vector3(0, 1200 * staticvars.scaleFactorY, 100f));
        optionsMenu.setPos(new Vector3(0, 1200 * staticvars.scaleFactorY, 100f));

        //the clouds
        staticvars.loadClouds();
        staticvars.textsList.Clear();

        // The ufo starts far off the left edge at x = -Screen.width / 2 - 6000 * scaleFactorX and
        // is then lifted to the label row at 390 * scaleFactorY.
        this.ufo = new Button3d(new Vector3(600 * staticvars.scaleFactorX, 0, -960));
        ufo.setUV(staticvars.UFO);
        ufo.tag = "ufo";
        
        // The beam spans y = -350 * scaleFactorX to y = 390 * scaleFactorY. It is centred half
        // that length below the ufo, stretched to the full length, and carried along as the ufo's
        // child.
        float distance = Vector2.Distance(new Vector2(0, -350 * staticvars.scaleFactorX), new Vector2(0, 390 * staticvars.scaleFactorY));
        Button3d ray = new Button3d(new Vector3(0 * staticvars.scaleFactorX, - distance / 2, 100));
        ray.setUV(staticvars.PROJECTOR);
        ray.setScale(new Vector3(ray.getScaleX() * 2, distance, ray.getScaleZ()));
        ray.setParent(this.ufo.getObject());

        this.ufo.setY(390 * staticvars.scaleFactorY);
        this.ufo.setX(-Screen.width/2 - 6000 * staticvars.scaleFactorX);

        this.ufo.ray = ray;
        // The projection receives the seven column x values that createGrid collected while
        // ufoFlying was set.
        this.ufo.setProjection(ufoXList);

        this.ufo.setupProjection();

        // Must follow createGrid, since it measures from cells 0 and 48.
        loadShadows();

        // At 30 frames per second, count() raises the displayed score by about 5 points per
        // second.
        Application.targetFrameRate = 30;

        BonusManager.loadSlots();

        // With a saved best time, the moves counter and a best-time line share one row and trade
        // places every 3 seconds after a 2 second delay.
        if (staticvars.gameMode == "puzzle" && (levels.getBestLevelTime() != 0) )
        {
            movesCounter.targetPos = movesCounter.getObject().transform.position;
            messages.Add(movesCounter);
            bestTimeText = new NumberText(new Vector3(Screen.width / 2 + 200 * staticvars.scaleFactorX, 390 * staticvars.scaleFactorY, -950));
            bestTimeText.setText("best time: " + levels.getBestTimeAsString());
            bestTimeText.targetPos = new Vector3(Screen.width / 2 + 200 * staticvars.scaleFactorX, 390 * staticvars.scaleFactorY, -950);
            bestTimeText.setScale(new Vector3(32 * staticvars.scaleFactorX, 32 * staticvars.scaleFactorX, 1f));
            messages.Add(bestTimeText);
            InvokeRepeating("playMessagesAnimation", 2, 3);
        }

        InvokeRepeating("clearMemory", 2, 15);

        bgAd ad = new bgAd();
        HintManager.convertHints();

        // Arcade mode, and any session past the third tutorial level, gets a start screen that
        // waits for a tap (see disableMenus). loadStartUpMenu builds content only for arcade, and
        // puzzle mode then sets gameStarted to true so its board is live at once.
        if ( (staticvars.tutorialLevel() >= 3) || (staticvars.gameMode == "arcade"))
        {
            Button3d.SkipUfo = false;
            loadStartUpMenu();
            gameStarted = false;            
        }

        if (staticvars.gameMode == "puzzle")
        {
            Button3d.SkipUfo = false;
            gameStarted = true; 
        }

        selectedObject = null;
    }

    /// <summary>
    /// Reloads the gameplay scene, which runs Start again; CancelInvoke first stops every repeating
    /// call on this behaviour.
    /// </summary>
    void loadMap(string map)
    {
        levelGrid = null;
        CancelInvoke();
        Application.LoadLevel("gameplay");
    }

    /// <summary>
    /// Pushes the grid as it was before the swap, so it must run before clickableObjects is
    /// changed.
    /// </summary>
    void saveAction()
    {
        undoList.Add(getCurrentGrid());
    }

    void undo()
    {
        print("undo");
        // Ignored while boxes are moving or while the no-way-out billboard is targeted at the
        // centre (y 0).
        if (!objectsUpdating && noWayOut.targetPos[1] != 0)
        {
            if ((staticvars.gameMode == "arcade") && noWayOutBool)
            {
                return;
            }

            // Undo dismisses the arcade prompts and clears the hint-can't-help state so play can
            // go on.
            if (staticvars.gameMode == "arcade")
            {
                pressBackButton.targetPos = bilboardAnimUpPos;
                hintCantHelp.targetPos = bilboardAnimUpPos;
            }
            hintCantHelpBool = false;

            if (noWayOutBool)
            {
                pressBackButton.targetPos = bilboardAnimUpPos;
            }

            if (staticvars.gameMode == "puzzle")
            {
                noWayOutBool = false;
            }
            if (undoList.Count > 0)
            {
                // The whole board is destroyed and rebuilt from the last snapshot rather than
                // moving boxes back.
                clearHintList();

                clearObjects();
            
                createGrid(undoList.Last());

                undoList.RemoveAt(undoList.Count - 1);

                if (staticvars.gameMode == "arcade")
                {
                    // In arcade mode, undo lowers movesUsed by two, so the move count 999 -
                    // movesUsed grows by two. For example, one swap then one undo takes it from
                    // 999 to 998 to 996, which counts as 3 moves in the score.
                    movesUsed -= 2;
                    movesUsedForHint++;
                    gameplayScore = scoresList.Last();
                    scoresList.RemoveAt(scoresList.Count - 1);
                    timer.setText(gameplayScore.ToString());
                }

                if (staticvars.gameMode == "puzzle")
                {
                    // In puzzle mode the undone swap's move is given back.
                    movesUsed += 1;
                    movesUsedForHint++;
                }

                movesList.RemoveAt(movesList.Count - 1);

                // movesCounter is null outside puzzle or editor mode after the tutorial, so each
                // call sits in its own empty catch.
                if (movesUsed == 1)
                {                
                    try
                    {
                        movesCounter.setText(movesUsed.ToString() + " move left");
                    }
                    catch { }
                }
                else if (movesUsed > 0)
                {
                    try
                    {
                        movesCounter.setText(movesUsed.ToString() + " moves left");
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        movesCounter.setText("no more moves");
                    }
                    catch { }
                }

                try
                {
                    movesCounter.setPos(new Vector3(0 * staticvars.scaleFactorX, 390 * staticvars.scaleFactorY, -950));
                }
                catch { }

                if (staticvars.gameMode == "arcade")
                {
                    try
                    {
                        movesCounter.disableText();
                    }
                    catch { }
                }

                // Undoing a losing swap reopens the level, so the clock and board input resume.
                if (resetLevel == true)
                {
                    resetLevel = false;
                }
            }
        }
    }

    /// <summary>
    /// TryParse leaves 0 when the text is not a number, so unparsable input maps to cell 0.
    /// </summary>
    int parseInt(String s) { int i; int.TryParse(s, out i); return i; }


    /// <summary>
    /// Writes each parsed index into the other's slot of levelGrid; for example, "3" and "10" set
    /// levelGrid[3] = 10 and levelGrid[10] = 3.
    /// </summary>
    void replaceValues(string o1, string o2)
    {
        int index1 = parseInt(o1);
        int index2 = parseInt(o2);
        levelGrid[index1] = index2;
        levelGrid[index2] = index1;
        return;
    }

    /// <summary>
    /// Returns every box outside the hint pair to its default animation, scale and depth, then
    /// forgets the candidates.
    /// </summary>
    void clearHighlight()
    {
        foreach (Box b in staticvars.clickableObjects)
        {
            if (!hintList.Contains(b))
            {
                try
                {
                    b.playAnim("default");
                    b.setDefaultScale();
                    b.setZ(0f);
                }
                catch { }
            }
        }
        highlightList.Clear();
    }

    /// <summary>
    /// Runs every frame from Update but acts only on every 31st call, when each candidate not
    /// already playing "stopCandidate" is raised to z = -2 and starts it.
    /// </summary>
    void highlight()
    {
        highlightCounter++;
        if (highlightCounter > 30)
        {
            highlightCounter = 0;
            
            if (highlightList.Count > 0)
            {
                for (int i = 0; i < highlightList.Count; i++)
                {
                    if (highlightList[i].getAnim() != "stopCandidate")
                    {
                        highlightList[i].setZ(-2f);
                        highlightList[i].playAnim("stopCandidate");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Leaves highlights alone while a hint is shown; otherwise it replays "stopCandidate" on the
    /// candidates playing it and empties the list.
    /// </summary>
    void stopHighlight()
    {
        if (hintList.Count > 0) { return; }
        if (highlightList.Count > 0)
        {
            for (int i = 0; i < highlightList.Count; i++)
            {
                if ((!hintList.Contains(highlightList[i])) && (highlightList[i].getAnim() == "stopCandidate"))
                {
                    highlightList[i].playAnim("stopCandidate");
                }
            }
        }
        highlightList.Clear();
    }

    /// <summary>
    /// Removes the hint arrows and scaling from the hint pair and ends the hint, which lifts the
    /// swap restriction in Update.
    /// </summary>
    void clearHintList()
    {
        foreach (Box b in hintList)
        {
            b.setDefaultScale();
            b.hideArrows();
        }
        hintList.Clear();
    }

    /// <summary>
    /// Makes each piece fall into the lowest cell of the unbroken run of empty cells directly under
    /// it, one column step being +7.
    /// </summary>
    void testForGravity()
    {
        for (int i = 0; i < 49; i++)
        {
            // 0 means there is nowhere to fall; cell 0 can never lie below another cell, so it is
            // a safe marker. For i = 3 with cells 10 and 17 empty and 24 filled, downIndex ends at
            // 17.
            int downIndex = 0;
            for (int n = 1; n < 7; n++)
            {
                int newIndex = i + n * 7;
                // Steps past cell 48 fall outside the board and are skipped.
                if (newIndex <= 48)
                {
                    if ((staticvars.clickableObjects[i].tIndex != 0) && (staticvars.clickableObjects[newIndex].tIndex == 0))
                    {
                        downIndex = newIndex;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            if (downIndex != 0)
            {            
                // Any shown hint is dropped, since the board it was computed for has changed.
                clearHintList();
                Box a = staticvars.clickableObjects[i]; Box b = staticvars.clickableObjects[downIndex];
                int bIndex = staticvars.clickableObjects.IndexOf(b);
                Vector3 posA = a.o.transform.position; Vector3 posB = b.o.transform.position;
                if (b.tIndex == 0)
                {
                    a.setTargetPos(posB, 1, false); updateList.Add(a);
                    b.setTargetPos(posA, -1, false); updateList.Add(b);
                    audioSource.clip = swapSound; audioSource.Play();
                }
                else
                {
                    a.setTargetPos(posB, 1, true); updateList.Add(a);
                    b.setTargetPos(posA, -1, true); updateList.Add(b);
                }
                // The list entries are swapped right away, so later values of i in this pass see
                // the moved piece in its new cell.
                a.update(); b.update();

                staticvars.clickableObjects[i] = b; staticvars.clickableObjects[bIndex] = a;

                selectedObject = null;
                clearHighlight();
                audioSource.clip = fallSound; audioSource.Play();
                a.playAnim("fall");
            }
        }
    }

    

    /// <summary>
    /// Evaluates the board through staticvars.conditions once every box has stopped and updates the
    /// loss or win state.
    /// </summary>
    void testConditions()
    {
        int result = staticvars.conditions();
        if (result == 2)//nothing happens
        {
            return;
        }
        else if (result == 0)//no more moves
        {
            print("you lose");

            // An arcade loss is final: the level locks through resetLevel and the lose tune
            // replaces the theme; it is only raised once per level.
            if (staticvars.gameMode == "arcade")
            {
                if (!noWayOutBool)
                {
                    noWayOutBool = true;
                    noWayOut.targetPos = (new Vector3(0, 0, -3));
                    resetLevel = true;
                    mainMusic.loop = false;
                    mainMusic.Stop();
                    mainMusic.clip = youloseSound;
                    finishLevelTime = Time.time;
                    mainMusic.Play();
                }
            }

            // A puzzle loss only shows the billboard; Update sends it back up on arrival and shows
            // pressBackButton so the player can undo.
            if (staticvars.gameMode == "puzzle")
            {
                if (!noWayOutBool)
                {
                    noWayOutBool = true;
                    noWayOut.targetPos = (new Vector3(0, 0, -3));
                }
            }
        }
        else if (result == 1)//finished successfully
        {
            print("you win");
            youwin = true;

            print("level cleared");

            if (staticvars.gameMode == "puzzle")
            {
                //check for best time
                int time = (int)(Minutes * 60 + Mathf.RoundToInt(Seconds));
                if (Minutes == 0)
                {
                    time = Mathf.RoundToInt(Seconds);
                }

                // A new record shows bestTime first; the win branch of Update swaps it for
                // wellDone once it reaches the centre.
                if (levels.bestTime(time) == true)
                {
                    bestTimeBool = true;
                    bestTime.targetPos = (new Vector3(0, 0, -3));
                }
                else
                {
                    wellDone.targetPos = (new Vector3(0, 0, -3));
                }
            }
            else if ((staticvars.gameMode[0] == 'a') && (staticvars.isLastLevel()))//arcade
            {
                audioSource.clip = odbrojavanjeSound; audioSource.loop = true; audioSource.Play();
                
                // The three end billboards start at 1, 10 and 100 times the parked height and ease
                // into a stack at 128 * scaleFactorX, 0 and -192 * scaleFactorX, so they arrive
                // one after another.
                Button3d arcadeFinishedBilboard1 = new Button3d(bilboardAnimUpPos);
                arcadeFinishedBilboard1.arcadeFinishedBilboard1();
                gameFinishedBilboards.Add(arcadeFinishedBilboard1);
                arcadeFinishedBilboard1.targetPos = (new Vector3(0, 128 * staticvars.scaleFactorX, -3));

                Button3d arcadeFinishedBilboard2 = new Button3d(bilboardAnimUpPos * 10);
                arcadeFinishedBilboard2.arcadeFinishedBilboard2();
                gameFinishedBilboards.Add(arcadeFinishedBilboard2);
                arcadeFinishedBilboard2.targetPos = (new Vector3(0, 0, -3));

                Button3d arcadeFinishedBilboard3 = new Button3d(bilboardAnimUpPos * 100);
                arcadeFinishedBilboard3.arcadeFinishedBilboard3();
                gameFinishedBilboards.Add(arcadeFinishedBilboard3);
                arcadeFinishedBilboard3.targetPos = (new Vector3(0, -192 * staticvars.scaleFactorX, -3));

                mainMusic.Stop();
                mainMusic.loop = false;
                mainMusic.clip = youwinSound;
                finishLevelTime = Time.time;
                gameFinishedUfo = new UfoController();
            }
            else
            {
                // The countdown sound accompanies count() while the score rises in arcade; during
                // the tutorial it is not played.
                if (staticvars.tutorialPlayed())
                {
                    audioSource.clip = odbrojavanjeSound; audioSource.loop = true; audioSource.Play();
                }
                wellDone.targetPos = (new Vector3(0, 0, -3));
            }
            // Setting gamePaused freezes the clock, so the time saved later is the time of the
            // win.
            mainMusic.Stop();
            mainMusic.loop = false;
            mainMusic.clip = youwinSound;
            finishLevelTime = Time.time;
            mainMusic.Play();
            gamePaused = true;
        }
    }

    /// <summary>
    /// Walks updateList from last to first, over the count taken on entry.
    /// </summary>
    void updateObjects()
    {
        for (int i = updateList.Count, j = 0; j < i; j++)
        {
            updateList[i - 1 - j].update();
        }
    }

    static public void playFalledSound()
    {
        audioSource.clip = falledSound;
        audioSource.Play();
    }

    /// <summary>
    /// Whichever of the two texts sits at x = 0 is sent off to the left (to -Screen.width), and the
    /// other is placed past the right edge and slides to the centre.
    /// </summary>
    void playMessagesAnimation()
    {
        if (movesCounter.getObject().transform.position[0] == 0)
        {
            bestTimeText.getObject().transform.position = new Vector3(Screen.width / 2 + 200 * staticvars.scaleFactorX, 390 * staticvars.scaleFactorY, -950);
            bestTimeText.targetPos = new Vector3(0, 390 * staticvars.scaleFactorY, -950);
            movesCounter.targetPos = new Vector3(-Screen.width / 2 * 2, 390 * staticvars.scaleFactorY, -950);
        }

        if (bestTimeText.getObject().transform.position[0] == 0)
        {
            movesCounter.getObject().transform.position = new Vector3(Screen.width / 2 + 250 * staticvars.scaleFactorX, 390 * staticvars.scaleFactorY, -950);
            movesCounter.targetPos = new Vector3(0, 390 * staticvars.scaleFactorY, -950);
            bestTimeText.targetPos = new Vector3(-Screen.width / 2 * 2, 390 * staticvars.scaleFactorY, -950);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Billboards ease 2 * deltaTime of the remaining way to targetPos each frame (about 6.7%
        // at 30 fps) and snap once within 1 * scaleFactorY.
        foreach (Button3d b in bilboards)
        {
            if (b.getPos() != b.targetPos)
            {
                b.getObject().transform.position = Vector3.Lerp(b.getPos(), b.targetPos, 2 * Time.deltaTime);
                if (Vector3.Distance(b.getObject().transform.position, b.targetPos) < 1 * staticvars.scaleFactorY)
                {
                    b.setPos(b.targetPos);
                    b.bilboardMoving = false;
                }
            }
        }
        
        // Gravity is only tested when no box is animating, so one fall finishes before the next is
        // found.
        if (updateList.Count > 0)
        {
            updateObjects();
            objectsUpdating = true;
        }
        else
        {
            objectsUpdating = false;
            testForGravity();
        }

        for (int i = 0; i < SpriteAtlases.particles.Count; i++)
        {
            SpriteAtlases.particles[i].updateParticle();
            if (SpriteAtlases.particles[i].markForRemove)
            {
                SpriteAtlases.particles[i] = null;
                SpriteAtlases.particles.Remove(SpriteAtlases.particles[i]);
            }
        }

        calculateShadows();
        if (gameFinishedUfo != null)
        {
            gameFinishedUfo.playUfoAnimation();
        }

        ufoPickUp();

        foreach (NumberText t in staticvars.textsList)
        {
            t.playTextParticle();
        }

        // Text particles that have finished are removed, walking from the end of the list.
        for (int i = 0; i < staticvars.textsList.Count; i++)
        {
            if (staticvars.textsList[staticvars.textsList.Count - 1 - i].playParticle  == false )
            {
                staticvars.textsList.RemoveAt(staticvars.textsList.Count - 1 - i);
            }
        }
        
        

        // Once hintCantHelp has reached the centre it goes back up and pressBackButton comes down
        // in its place.
        if ((hintCantHelp.targetPos == new Vector3(0, 0, -3)) && (hintCantHelp.getPos() == new Vector3(0, 0, -3)))
        {
            hintCantHelp.targetPos = bilboardAnimUpPos;
            pressBackButton.targetPos = new Vector3(0, 0, -3);
        }

        if ((staticvars.gameMode == "puzzle") && (noWayOutBool == true) && (noWayOut.getPos() == (new Vector3(0, 0, -3))))
        {
            noWayOut.targetPos = bilboardAnimUpPos;
            pressBackButton.targetPos = new Vector3(0, 0, -3);
        }

        foreach (Button3d b in staticvars.clouds)
        {
            b.doCloudyJobs();
        }

        foreach (Button3d b in gameFinishedBilboards)
        {
            if (b.getPos() != b.targetPos)
            {
                b.getObject().transform.position = Vector3.Lerp(b.getPos(), b.targetPos, 2 * Time.deltaTime);
                if (Vector3.Distance(b.getObject().transform.position, b.targetPos) < 1 * staticvars.scaleFactorY)
                {
                    b.setPos(b.targetPos);
                    b.bilboardMoving = false;
                }
            }
        }

        BonusManager.playBonus();

        // The tutorial hint and guide piece are set up once, on the frame after disableMenus
        // requests them.
        if (doTutorialHint && didTutorialHint == false)
        {
            doHint();
            loadTutorialMuzzy();
            doTutorialHint = false;
            didTutorialHint = true;
        }

        foreach (NumberText t in messages)
        {
            if (t.getPos() != t.targetPos)
            {
                t.getObject().transform.position = Vector3.Lerp(t.getPos(), t.targetPos, 2 * Time.deltaTime);
                if (Vector3.Distance(t.getObject().transform.position, t.targetPos) < 1 * staticvars.scaleFactorY)
                {
                    t.setPos(t.targetPos);
                }
            }
        }

        playTutorialMuzzy();
        // The clock only runs while the board is live and no ufo is flying.
        if ((!gamePaused) && (!resetLevel) && (!ufoFlying))
        {
            findShadowScale();
            timerC += Time.deltaTime;
            Minutes = Mathf.Floor(timerC / 60);
            Seconds = timerC % 60;

            // Minutes lose their leading zero, and zero minutes are dropped: timerC = 125.2 gives
            // "2:05", while timerC = 7.2 gives "7".
            string mText = Minutes.ToString("00");
            if (mText[0] == '0')
            {
                mText = mText[1].ToString();
                if (mText[0] == '0')
                {
                    mText = string.Empty;
                }
            }
            if (mText != string.Empty)
            {
                currentTime = mText + ":" + Mathf.RoundToInt(Seconds).ToString("00");
            }
            else
            {
                string sText = Mathf.RoundToInt(Seconds).ToString("00");
                if (sText[0] == '0')
                {
                    sText = sText[1].ToString();
                }
                // Seconds just under a minute round to 60: timerC = 59.6 gives "1:00" instead of
                // "60".
                if (sText == "60")
                {
                    sText = (Minutes + 1).ToString() + ":00";
                }
                currentTime = sText;
            }
        }

        // Stored volumes are applied every frame, so slider changes take effect at once; when
        // muted, 0.01 is used.
        if (!staticvars.sfxMuted())
        {
            audioSource.volume = staticvars.getSFXVolume();
            sfxVolumeBar.setVolume(staticvars.getSFXVolume());
        }
        else
        {
            audioSource.volume = 0.01f;
            sfxVolumeBar.setVolume(0.01f);
        }

        if (!staticvars.musicMuted())
        {
            mainMusic.volume = staticvars.getMusicVolume();
            musicVolumeBar.setVolume(staticvars.getMusicVolume());
        }
        else
        {
            mainMusic.volume = 0.01f;
            musicVolumeBar.setVolume(0.01f);
        }

        if (!youwin)//if the player has not won
        {
            
            if (staticvars.gameMode == "puzzle")
            {
                // Within budget, the too-many-moves billboard stays up, as does pressBackButton
                // unless a hint or no-way-out prompt needs it.
                if (movesUsed >= 0)
                {
                    tooManyMoves.targetPos = bilboardAnimUpPos;
                    if (!hintCantHelpBool && !noWayOutBool)
                    {
                        pressBackButton.targetPos = bilboardAnimUpPos;
                    }
                }

                // Over budget, tooManyMoves drops to the centre and goes back up on arrival; it
                // comes down again only while pressBackButton is not shown.
                if (movesUsed < 0)
                {
                    if (tooManyMoves.getPos() == (new Vector3(0, 0, -3)))
                    {
                        tooManyMoves.targetPos = bilboardAnimUpPos;
                    }
                    if ((tooManyMoves.getPos() == bilboardAnimUpPos) && (pressBackButton.targetPos != (new Vector3(0, 0, -3))))
                    {
                        tooManyMoves.targetPos = (new Vector3(0, 0, -3));
                    }
                }

                if ((movesUsed < 0) && (resetLevel == false))
                {
                    resetLevel = true;
                }
            }

            if (gameReady == false)
            {
                gameReady = true;
            }

            if (resetLevel == false)
            {
                if ((gamePaused == false) && (gameReady == true))
                {
                    // mouseDown mirrors the primary button; releasing it drops the selection
                    // below.
                    if (Input.GetMouseButtonDown(0))
                    {
                        mouseDown = true;
                    }
                    if (Input.GetMouseButtonUp(0))
                    {
                        mouseDown = false;
                    }
                    // z = 1 gives ScreenToWorldPoint a depth in front of the camera; the result is
                    // then flattened to the board plane z = 0.
                    Vector3 mousePosition = Input.mousePosition;
                    mousePosition.z = 1;
                    Vector3 objPosition = Camera.main.ScreenToWorldPoint(mousePosition);
                    objPosition.z = 0;
                    

                    if (!mouseDown)
                    {
                        if (selectedObject != null)
                        {
                            if (!hintList.Contains(selectedObject))
                            {//hide the arrows every time the mouse is released
                                selectedObject.hideArrows();
                            }
                            selectedObject.playAnim("deselected");
                        }
                        selectedObject = null;
                        stopHighlight();
                    }

                    if (!objectsUpdating)
                    {
                        int selectedIndex = -1;
                        // Candidate targets for the selected box. The cell above counts only when
                        // it is filled, left and right only when the AI.prebuildPaths entry for
                        // the cell is positive, and the cell below whenever it is on the board.
                        if (selectedObject != null)
                        {
                            selectedIndex = staticvars.clickableObjects.IndexOf(selectedObject);
                            if (hintList.Count < 1)
                            {
                                if ((selectedIndex - 7 >= 0) && (staticvars.clickableObjects[selectedIndex - 7].tIndex != 0) && (!highlightList.Contains(staticvars.clickableObjects[selectedIndex - 7])))
                                {
                                    highlightList.Add(staticvars.clickableObjects[selectedIndex - 7]);
                                }

                                if ((selectedIndex - 1 >= 0) && (!highlightList.Contains(staticvars.clickableObjects[selectedIndex - 1])) && (AI.prebuildPaths[selectedIndex][1]>0))
                                {
                                    highlightList.Add(staticvars.clickableObjects[selectedIndex - 1]);
                                }

                                if ((selectedIndex + 7 < 49) && (!highlightList.Contains(staticvars.clickableObjects[selectedIndex + 7])))
                                {
                                    highlightList.Add(staticvars.clickableObjects[selectedIndex + 7]);
                                }

                                if ((selectedIndex + 1 < 49) && (!highlightList.Contains(staticvars.clickableObjects[selectedIndex + 1])) && (AI.prebuildPaths[selectedIndex][0] > 0))
                                {
                                    highlightList.Add(staticvars.clickableObjects[selectedIndex + 1]);
                                }
                            }
                        }

                        highlight();

                        bool updatingMuzzys = false;

                        foreach (Box box in staticvars.clickableObjects)
                        {
                            box.updateAnim();
                        }
                        if (updateList.Count > 0)
                        {
                            updatingMuzzys = true;
                        }

                        // Connections and win or loss are only evaluated once every box has
                        // stopped moving.
                        if (!updatingMuzzys && !resetLevel)
                        {
                            testForConnections.FindConnections();

                            testConditions();
                        }

                        // Board input needs a built board, no blocking prompt, no flying ufo and a
                        // press seen by OnGUI.
                        if ((staticvars.clickableObjects.Count > 0) && (!hintCantHelpBool) && (!noWayOutBool) && (!ufoFlying) && (moused == true))
                        {
                            for (int i = 0; i < 49; i++)
                            {
                                Box currentBox = staticvars.clickableObjects[i];                       

                                //if inRect
                                if (staticvars.inRect(objPosition, currentBox) && (mouseDown == true))
                                {
                                    // A press on a filled cell with nothing selected picks that
                                    // box up and brings it forward to z = -4.
                                    if ((selectedObject == null) && (currentBox.tIndex != 0))
                                    {
                                        audioSource.clip = clickSound; audioSource.Play();
                                        if (hintList.Count == 0)
                                        {
                                            clearHighlight();
                                        }

                                        selectedObject = currentBox;
                                        currentBox.setZ(-4f);
                                        currentBox.playAnim("selected");
                                    }
                                    else if ((selectedObject != currentBox) && (staticvars.isNeighbour(selectedIndex, i)))
                                    {
                                        if ((i == selectedIndex - 7) && (currentBox.tIndex == 0))
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            // While a hint is shown, only the hinted pair may be
                                            // swapped.
                                            if (hintList.Count > 0)
                                            {
                                                if (!hintList.Contains(currentBox))
                                                {
                                                    break;
                                                }
                                                if (!hintList.Contains(selectedObject))
                                                {
                                                    break;
                                                }

                                            }


                                            // The snapshot, the move record and the score are
                                            // pushed together so that undo can pop all three.
                                            saveAction();

                                            clearHintList();

                                            clearHighlight();

                                            Box prevBox = currentBox; Box selected = selectedObject;
                                            int prevBoxIndex = i; int selectedIndex2 = selectedIndex;

                                            movesList.Add(new int[2] { prevBoxIndex, selectedIndex2 });

                                            Vector3 prevBoxPos = prevBox.o.transform.position; Vector3 selectedPos = selected.o.transform.position;

                                            // Into an empty cell the piece is pushed; otherwise
                                            // the two pieces trade places. Either way both boxes
                                            // head for each other's position through updateList.
                                            if (prevBox.tIndex == 0)
                                            {
                                                prevBox.setTargetPos(selectedPos, 1, false); updateList.Add(prevBox);
                                                selected.setTargetPos(prevBoxPos, -1, false); updateList.Add(selected);
                                                audioSource.clip = pushSound; audioSource.Play();
                                            }
                                            else
                                            {
                                                prevBox.setTargetPos(selectedPos, 1, true); updateList.Add(prevBox);
                                                selected.setTargetPos(prevBoxPos, -1, true); updateList.Add(selected);
                                                audioSource.clip = swapSound; audioSource.Play();
                                            }

                                            prevBox.playAnim("switch");
                                            selected.playAnim("switch");

                                            // Swapping the list entries keeps each list index
                                            // equal to its board cell.
                                            staticvars.clickableObjects[prevBoxIndex] = selected;
                                            staticvars.clickableObjects[selectedIndex2] = prevBox;

                                            movesUsed--;
                                            movesUsedForHint--;
                                            scoresList.Add(gameplayScore);

                                            try
                                            {
                                                if (movesUsed == 1)
                                                {
                                                    movesCounter.setText(movesUsed.ToString() + " move left");
                                                }
                                                else if (movesUsed > 0)
                                                {
                                                    movesCounter.setText(movesUsed.ToString() + " moves left");
                                                }
                                                else
                                                {
                                                    movesCounter.setText("no more moves");
                                                }
                                                movesCounter.setPos(new Vector3(0 * staticvars.scaleFactorX, 390 * staticvars.scaleFactorY, 0));

                                                if (staticvars.gameMode == "arcade")
                                                {
                                                    movesCounter.disableText();
                                                }
                                            }
                                            catch { }

                                            selectedObject.hideArrows();

                                            selectedObject = null;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        if (youwin == true)
        {
            // End screen after the last arcade level, until the player taps one of its billboards.
            if ((staticvars.gameMode[0] == 'a') && (staticvars.isLastLevel()) && (wellDone.targetPos != bilboardAnimDownPos))
            {
                // The win tune is replayed every 8 seconds while this screen is up.
                if(Time.time > finishLevelTime + 8)
                {
                    mainMusic.Play();
                    finishLevelTime = Time.time;
                }

                try
                {
                    count();
                    // When the first end billboard has been sent down and has arrived, the arcade
                    // run resets to level 0 and returns to the main menu.
                    if (gameFinishedBilboards[0].getPos() == bilboardAnimDownPos)
                    {
                        PlayerPrefs.SetInt("unlockedLevel", 0);
                        levels.setArcadeLevel(0);
                        CancelInvoke("clearMemory");
                        CancelInvoke("playMessagesAnimation");
                        Application.LoadLevel("mainmenu");                    
                    }

                    foreach (Button3d button in gameFinishedBilboards)
                    {

                        // A tap on any end billboard sends all three down and saves the final
                        // score.
                        if (staticvars.inRect(pos, button) && Input.GetMouseButtonDown(0))
                        {
                            playClickSound();
                            foreach (Button3d button2 in gameFinishedBilboards)
                            {
                                button2.targetPos = bilboardAnimDownPos;
                            }
                            int time = (int)(Minutes * 60 + Mathf.RoundToInt(Seconds));
                            if (Minutes == 0)
                            {
                                time = Mathf.RoundToInt(Seconds);
                            }
                            print("ms:" + time);
                            // The level bonus is (3600 - seconds) / moves, rounded, plus
                            // gameplayScore; 300 seconds and 11 moves (movesUsed 988) give
                            // round(3300 / 11) = 300.
                            score = (int)System.Math.Round((decimal)(3600 - time) / (decimal)(999 - movesUsed)) + gameplayScore;
                            staticvars.saveArcadeScore(score);
                        }
                    }
                }
                catch{}
            }
            else
            {
                foreach (NumberText t2 in tutorialTextList)
                {
                    t2.disableText();
                }
                if (tutorialArrow != null)
                {
                    tutorialArrow.disableButton();
                }
                // The next scene loads once wellDone passes 90% of the parked-below height, -675 *
                // scaleFactorY for -750 * scaleFactorY, before the ease-out completes.
                if (wellDone.getPos()[1] < bilboardAnimDownPos[1] * 0.9f)
                {
                    CancelInvoke();
                    if (staticvars.gameMode == "puzzle")
                    {
                        Application.LoadLevel("arcademenu");
                    }
                    else
                    {
                        // In arcade mode the next level is the unlocked count, which the wellDone
                        // tap has just raised.
                        levels.setArcadeLevel(staticvars.getUnlockedLevels());
                        Application.LoadLevel("gameplay");
                    }
                    
                }
                
                if (Time.time > finishLevelTime + 8)
                {
                    mainMusic.Play();
                    finishLevelTime = Time.time;
                }

                if (staticvars.gameMode == "arcade")
                {
                    count();
                }

                // A best-time billboard that has reached the centre goes back up and wellDone
                // replaces it.
                if ((bestTimeBool == true) && (staticvars.gameMode == "puzzle") && ((bestTime.getPos() == (new Vector3(0, 0, -3)))))
                {
                    bestTime.targetPos = bilboardAnimUpPos;
                    wellDone.targetPos = (new Vector3(0, 0, -3));
                }
            }
        }

        // Tapping wellDone records the result, shows an ad for non-pro players and sends the
        // billboard down, which leads to the scene change above.
        if ((wellDone.targetPos != bilboardAnimDownPos) && (staticvars.inRect(pos, wellDone)) && (Input.GetMouseButtonDown(0)))
        {
            playClickSound();

            // Every tenth tap grants a hint: hintsNuke counts up to 10, then resets to 0 and hints
            // gains one.
            if (isNuke)
            {
                PlayerPrefs.SetInt("hintsNuke", PlayerPrefs.GetInt("hintsNuke") + 1);
                if (PlayerPrefs.GetInt("hintsNuke") > 9)
                {
                    PlayerPrefs.SetInt("hintsNuke", 0);
                    PlayerPrefs.SetInt("hints", PlayerPrefs.GetInt("hints") + 1);
                }
            }

            if(!staticvars.isProVersion)
            {   
                staticvars.setShowAd();
                TapForTap.ShowInterstitial();
            }


            wellDone.targetPos = bilboardAnimDownPos;
            if (staticvars.gameMode == "arcade")
            {
                if (staticvars.tutorialPlayed() == true)
                {
                    int time = (int)(Minutes * 60 + Mathf.RoundToInt(Seconds));
                    if (Minutes == 0)
                    {
                        time = Mathf.RoundToInt(Seconds);
                    }
                    print("ms:" + time);
                    score = (int)System.Math.Round((decimal)(3600 - time) / (decimal)(999 - movesUsed)) + gameplayScore;
                    staticvars.saveArcadeScore(score);
                }
            }

            if (staticvars.gameMode == "puzzle")
            {
                if (staticvars.tutorialPlayed() == true)
                { 
                    int time = (int)(Minutes * 60 + Mathf.RoundToInt(Seconds));
                    if (Minutes == 0)
                    {
                        time = Mathf.RoundToInt(Seconds);
                    }
                    levels.saveTime(time);
                }
            }
            

            if (mode == "gameplay")
            {
                //unlockedLevels
                if (staticvars.getUnlockedLevels() < level)
                {
                    if (staticvars.tutorialPlayed() == true)
                    {
                        staticvars.UnlockedLevel();
                    }
                    else
                    {
                        staticvars.setTutorialInt(staticvars.tutorialLevel() + 1);
                    }
                }

                levelGrid = null;

                print("Backing To Main Menu");
            }
        }

        if (resetLevel == true)
        {
            // A puzzle loss shows a billboard for its cause: time up at 59:59, too many moves (via
            // pressBackButton once tooManyMoves is up), or tryAgain otherwise.
            if (staticvars.gameMode == "puzzle")
            {
                if (currentTime == "59:59")
                {
                    noMoreTime.targetPos = (new Vector3(0, 0, -3));
                }

                else if (movesUsed < 0)
                {
                    if (tooManyMoves.targetPos == bilboardAnimUpPos)
                    {
                        pressBackButton.targetPos = (new Vector3(0, 0, -3));
                    }
                }

                else
                {
                    tryAgain.targetPos = (new Vector3(0, 0, -3));
                    
                }
            }

            // After the arcade no-way-out billboard arrives it goes back up and tryAgain replaces
            // it.
            if ((staticvars.gameMode == "arcade") && (noWayOutBool == true) && (noWayOut.getPos() == (new Vector3(0, 0, -3))))
            {
                noWayOut.targetPos = bilboardAnimUpPos;
                tryAgain.targetPos = (new Vector3(0, 0, -3));                
            }

            // Tapping tryAgain or noMoreTime restarts the level by reloading the scene.
            if (staticvars.inRect(pos, tryAgain) && Input.GetMouseButtonDown(0))
            {
                audioSource.clip = clickButtonSound; audioSource.Play();
                loadMap("restart");
            }

            if (staticvars.inRect(pos, noMoreTime) && Input.GetMouseButtonDown(0))
            {
                loadMap("restart");
 
            }
        }

        if (gamePaused == true)
        {
            endTime = Time.time + timeLeft;
        }
        else
        {
            if (gameReady == true)
            {
                if (resetLevel == true)
                {
                    timeLeft = 0.01f;
                }

                else
                {
                    timeLeft = endTime - Time.time;
                }

                // The puzzle clock is capped at 59:59; reaching it loses the level once and
                // switches to the lose tune, and the stopped clock keeps currentTime at that
                // value.
                if ((staticvars.gameMode == "puzzle") && (currentTime == "59:59") )
                {
                    noMoreTime.targetPos = (new Vector3(0, 0, -3)); 
                    if (resetLevel == false)
                    {
                        resetLevel = true;
                        mainMusic.loop = false;
                        mainMusic.Stop();
                        mainMusic.clip = youloseSound;
                        finishLevelTime = Time.time;
                        mainMusic.Play(); 
                    }
                }
            }
        }

        try
        {
            foreach (Button3d b in staticvars.bugs)
            {
                b.fly();
            }
        }
        catch{}

        foreach (Button3d b in buttons)
        {
            if (b.animated)
            {
                b.playMoveAnim();

            }
        }

        // The first press on the arcade start screen hides its texts and starts play through
        // disableMenus; SkipUfo is then set on Button3d.
        if ((!gameStarted) && (moused == true))
        {
            moused = false;
            disableMenus();
            Button3d.SkipUfo = true;
        }

        this.ufo.playUfo();

        // The label is only rewritten when the time text has changed.
        if ((tutorialPlayed == true) && (staticvars.gameMode == "puzzle") && (timer.Text != currentTime))
        {
            timer.setText(currentTime);
        }
    }    

    /// <summary>
    /// Samples the pointer into pos for Update and checkButtons. OnGUI usually runs more than once
    /// a frame while GetMouseButtonDown stays true for that frame, so a later call in the press
    /// frame finds moused already set and raises holdingMouse. checkButtons therefore gets one call
    /// per press with holdingMouse clear, which is when tap actions fire.
    /// </summary>
    void OnGUI()
    {
        Vector3 mousePosition = Input.mousePosition;
        mousePosition.z = 1;
        pos = Camera.main.ScreenToWorldPoint(mousePosition);
        if (Input.GetMouseButtonDown(0) )
        {
            if (moused == true)
            {
                holdingMouse = true;
            }
            moused = true;
        }
        if (Input.GetMouseButtonUp(0))
        {
            if (moused == true)
            {
                holdingMouse = false;
            }
            moused = false;
        }

        if ((tutorialPlayed == true) && (!objectsUpdating) && (moused == true))
        {
            checkButtons();
        }
    }

    
    /// <summary>
    /// Runs when the player has a hint and none is shown, or always during the tutorial. It asks
    /// HintManager for a swap and marks the pair with arrows, highlights and the hintList
    /// restriction.
    /// </summary>
    public void doHint()
    {
        if (((staticvars.hints() > 0) && (hintList.Count == 0)) || (tutorialPlayed == false))
        {
            if (hintList.Count > 0)
            {
                foreach (Box b in hintList)
                {
                    b.setDefaultScale();
                    b.hideArrows();
                }
            }
            clearHighlight();
            hintList.Clear();

            int[] hintIndexes;
            if (staticvars.tutorialPlayed() == true)
            {
                // The first argument is the net number of moves made; for example, a budget of 5
                // with movesUsedForHint at 3 passes 2.
                hintIndexes = HintManager.findHint(moves - movesUsedForHint, movesList);

                print("max" + hintIndexes[0] + "," + hintIndexes[1]);
            }
            else
            {
                hintIndexes = HintManager.findTutorialHint();
            }

            if ((hintIndexes[0] == -1) || (hintIndexes[1] == -1))
            {
                // In puzzle mode a failed search shows hintCantHelp, closes the hint menu and
                // resumes play without spending a hint.
                if (staticvars.gameMode[0] == 'p')
                {
                    hintCantHelp.targetPos = new Vector3(0, 0, -3);
                    hintCantHelpBool = true;
                    hintMenu.setPos(new Vector3(0, 1200 * staticvars.scaleFactorY, -50));
                    hintMenu.animate(new Vector3(0, 0 * staticvars.scaleFactorX, -50));
                    gamePaused = false;
                    optionsMenu.beenAnimated = false;
                    hintMenu.beenAnimated = false;
                    return;
                }
                else if (staticvars.gameMode[0] == 'a')
                {
                    Destroy(this.ufo.o);
                    this.ufo = null;
                    this.ufo = new Button3d(new Vector3(600 * staticvars.scaleFactorX, 0, -960));
                    ufo.setUV(staticvars.UFO);

                    float distance = Vector2.Distance(new Vector2(0, -350 * staticvars.scaleFactorX), new Vector2(0, 390 * staticvars.scaleFactorY));
                    Button3d ray = new Button3d(new Vector3(0 * staticvars.scaleFactorX, -distance / 2, 100));
                    ray.setUV(staticvars.PROJECTOR);
                    ray.setScale(new Vector3(ray.getScaleX() * 2, distance, ray.getScaleZ()));
                    ray.setParent(this.ufo.getObject());

                    this.ufo.setY(390 * staticvars.scaleFactorY);
                    this.ufo.setX(Screen.width);

                    this.ufo.ray = ray;
                    pickingIndex = 0;
                    stopHighlight();
                    mouseDown = false;
                    playDoingHint();
                    Invoke("playUfoSoundInterval", 1);
                    InvokeRepeating("playDoingHint", 1, 0.5f);
                    ufoTimeTraveler = true;
                    this.ufo.clickable = false;
                    return;
                }
                else if ((hintIndexes[0] == -1) || (hintIndexes[1] == -1))
                {
                    if (cmpMuzzyes(hintIndexes[0], hintIndexes[1]))
                    {
                        hintCantHelp.targetPos = new Vector3(0, 0, -3);
                        hintCantHelpBool = true;
                        hintMenu.setPos(new Vector3(0, 1200 * staticvars.scaleFactorY, -50));
                        hintMenu.animate(new Vector3(0, 0 * staticvars.scaleFactorX, -50));
                        gamePaused = false;
                        optionsMenu.beenAnimated = false;
                        hintMenu.beenAnimated = false;
                    }
                }
            }
            else if (staticvars.tutorialPlayed())
            {
                // A found hint spends one of the player's hints; tutorial hints are free.
                useOneHint();
            }

            // When one hinted cell is empty, the other gets an arrow whose side follows the index
            // order; for example, hint (24, 25) with 24 empty puts a right arrow on cell 25.
            if (staticvars.clickableObjects[hintIndexes[0]].getTextureName() == "empty")
            { 
                if(hintIndexes[0] < hintIndexes[1])
                {
                    staticvars.clickableObjects[hintIndexes[1]].showRightArrow();
                    staticvars.clickableObjects[hintIndexes[1]].setDefaultScale();
                }
                else
                {
                    staticvars.clickableObjects[hintIndexes[1]].showLeftArrow();
                    staticvars.clickableObjects[hintIndexes[1]].setDefaultScale();
                }
            }
            highlightList.Add(staticvars.clickableObjects[hintIndexes[0]]);

            if (staticvars.clickableObjects[hintIndexes[1]].getTextureName() == "empty")
            {
                if (hintIndexes[1] < hintIndexes[0])
                {
                    staticvars.clickableObjects[hintIndexes[0]].showRightArrow();
                    staticvars.clickableObjects[hintIndexes[0]].setDefaultScale();
                }
                else
                {
                    staticvars.clickableObjects[hintIndexes[0]].showLeftArrow();
                    staticvars.clickableObjects[hintIndexes[0]].setDefaultScale();
                }
            }
            highlightList.Add(staticvars.clickableObjects[hintIndexes[1]]);

            hintList.Add(staticvars.clickableObjects[hintIndexes[0]]);
            hintList.Add(staticvars.clickableObjects[hintIndexes[1]]);
        }
    }

    /// <summary>
    /// Closes the hint menu and resumes play; it is also called after a hint has been used.
    /// </summary>
    public void xPressed()
    {
        gamePaused = false;
        optionsMenu.beenAnimated = false;
        hintMenu.beenAnimated = false;
        hintMenu.setPos(new Vector3(0, 1200 * staticvars.scaleFactorY, -50));
        hintMenu.animate(new Vector3(0, -128 * staticvars.scaleFactorX, -50));
    }

    /// <summary>
    /// Looping ufo hum on the effects source; stopUfoSound also clears the loop flag so later
    /// one-shots do not repeat.
    /// </summary>
    public static void playUfoSound()
    {
        audioSource.clip = ufoSound; audioSource.loop = true; audioSource.Play();
    }

    public static void stopUfoSound()
    {
        audioSource.loop = false; audioSource.Stop();
    }

    /// <summary>
    /// Clears loop first, since the countdown and ufo sounds leave it set.
    /// </summary>
    public static void playClickSound()
    {
        audioSource.loop = false;
        audioSource.clip = clickButtonSound;
        audioSource.Play();
    }

    /// <summary>
    /// Builds one shadow quad per column below the board at y = -375 * scaleFactorX. With cells at
    /// their createGrid rows (y = 300 and -300 scaled units), shadowDistance = 300 - 50 - (-300) =
    /// 550 scaled units.
    /// </summary>
    public static void loadShadows()
    {
        shadowDistance =  staticvars.clickableObjects[0].o.transform.position[1] - (50 * staticvars.scaleFactorX) - staticvars.clickableObjects[48].o.transform.position[1];
        float shadowScaleFactor = 100 * staticvars.scaleFactorX;
        for (int i = 0; i < 7; i++)
        {
            GameObject go = (GameObject)Instantiate(staticvars.o);
            Color c = new Color(0.45f, 0.45f, 0.45f, 1);
            go.transform.renderer.material.color = c;
            go.renderer.material.mainTexture = (Texture)Resources.Load("MuzzyMouths");
            go.transform.renderer.material.shader = Shader.Find("Transparent/Diffuse");
            go.GetComponent<MeshFilter>().mesh.uv = SpriteAtlases.shadow;
            go.transform.position = new Vector3((-3 + i) * shadowScaleFactor, -375 * staticvars.scaleFactorX, 10);
            // Turns the quad about its local y axis by -3.15 radians, close to a half turn.
            go.transform.RotateAroundLocal(new Vector3(0, 1, 0), -3.15f);
            go.transform.localScale = new Vector3(shadowScaleFactor, shadowScaleFactor, staticvars.clickableObjects[0].getZ());
            shadows.Add(go);
        }
        loadShadowsBool = true;
    }

    /// <summary>
    /// Fits each shadow to the bottom-row box above it: shadows[i] follows cell 48 - i, taking its
    /// x and, while that box is filled and at or above default scale, its width.
    /// </summary>
    void findShadowScale()
    {
       
        for (int i = 0; i < 7; i++)
        {
            Box currentBox = staticvars.clickableObjects[48 - i];
            if (currentBox.o.transform.localScale[0] >= currentBox.defaultScale && currentBox.tIndex != 0)
            {
                shadows[i].transform.localScale = new Vector3 (currentBox.o.transform.localScale[0], shadows[i].transform.localScale[1], shadows[i].transform.localScale[2]);
            }
            shadows[i].transform.position = new Vector3(currentBox.o.transform.position[0], shadows[i].transform.position[1], shadows[i].transform.position[2]);
            // y is the box's vertical scale over its default; at default, y = 1 and zooming =
            // 0.97, so the quad runs from -0.5 to about 0.515.
            float y = (currentBox.o.transform.localScale[1] * 100) / currentBox.defaultScale;
            y *= 0.01f;
            float zooming = y * 0.97f;

            // While boxes are moving the top edge stays at 0.5.
            if (objectsUpdating)
            {
                zooming = 1;
            }
            Vector3 vertex0 = new Vector3(-0.5f, -0.5f * y, 0);
            Vector3 vertex1 = new Vector3(-0.5f, 0.5f*(1/zooming), 0);  
            Vector3 vertex2 = new Vector3(0.5f, -0.5f * y, 0);
            Vector3 vertex3 = new Vector3(0.5f, 0.5f*(1/zooming), 0);

            // Two triangles (0, 1, 2) and (2, 1, 3) form the quad.
            Vector3[] newVertices = { vertex0, vertex1, vertex2, vertex2, vertex1, vertex3 };
            shadows[i].GetComponent<MeshFilter>().mesh.vertices = newVertices;
        }
        
    }

    /// <summary>
    /// Shades each column's shadow by how far down its lowest filled cell sits, scanning from the
    /// bottom. darkness = (y of cell 0 - y of that cell) * 100 / shadowDistance, so a filled bottom
    /// cell at -300 against 300 and 550 gives about 109. A column with no filled cell gets a fully
    /// transparent shadow.
    /// </summary>
    void calculateShadows()
    {
        int[] types = new int[49];
        for (int i = 0; i < 49; i++)
        {

            types[i] = staticvars.clickableObjects[i].tIndex;
        } 
        bool found = false;
        float darkness = 0f;
        foreach (int i in one)
        {
            if(types[i] != 0)
            {
                // Cells at x = -2000 are skipped by the scan.
                if (staticvars.clickableObjects[i].o.transform.position.x != -2000)
                {
                    darkness = (((staticvars.clickableObjects[0].o.transform.position[1] - staticvars.clickableObjects[i].o.transform.position[1]) * 100) / shadowDistance);
                    found = true;
                    break;
                }
            }
        }

        if (found)
        {
            // Multiplying the Color scales alpha as well, so the shadow fades with depth;
            // shadows[6] belongs to the leftmost column, matching cell 42 in findShadowScale.
            shadows[6].transform.renderer.material.color = ( new Color(0.15f, 0.15f, 0.15f, 1) * (darkness / 100));
        }
        else
        {
            shadows[6].transform.renderer.material.color = new Color(0,0,0,0);
        }

        found = false;
        foreach (int i in two)
        {
            if(types[i] != 0)
            {
                if (staticvars.clickableObjects[i].o.transform.position.x != -2000)
                {
                    darkness = (((staticvars.clickableObjects[0].o.transform.position[1] - staticvars.clickableObjects[i].o.transform.position[1]) * 100) / shadowDistance);
                    found = true;
                    break;
                }
            }
        }

        if (found)
        {
            shadows[5].transform.renderer.material.color = new Color(0.15f, 0.15f, 0.15f, 1) * (darkness / 100);
            
        }
        else
        { 
            shadows[5].transform.renderer.material.color = new Color(0, 0, 0, 0); 
        }

        found = false;
        foreach (int i in three)
        {
            if(types[i] != 0)
            {
                if (staticvars.clickableObjects[i].o.transform.position.x != -2000)
                {
                    darkness = (((staticvars.clickableObjects[0].o.transform.position[1] - staticvars.clickableObjects[i].o.transform.position[1]) * 100) / shadowDistance);
                    found = true;
                    break;
                }
            }
        }

        if (found)
        {
            shadows[4].transform.renderer.material.color = new Color(0.15f, 0.15f, 0.15f, 1) * (darkness / 100);
        }
        else
        {
            shadows[4].transform.renderer.material.color = new Color(0, 0, 0, 0); 
        }

        
        found = false;
        foreach (int i in four)
        {
            if(types[i] != 0)
            {
                if (staticvars.clickableObjects[i].o.transform.position.x != -2000)
                {
                    darkness = (((staticvars.clickableObjects[0].o.transform.position[1] - staticvars.clickableObjects[i].o.transform.position[1]) * 100) / shadowDistance);
                    found = true;
                    break;
                }
            }
        }

        if (found)
        {
            shadows[3].transform.renderer.material.color = new Color(0.15f, 0.15f, 0.15f, 1) * (darkness / 100);
        }
        else
        {
            shadows[3].transform.renderer.material.color = new Color(0, 0, 0, 0); 
        }

        found = false;
        foreach (int i in five)
        {
            if(types[i] != 0)
            {
                if (staticvars.clickableObjects[i].o.transform.position.x != -2000)
                {
                    darkness = (((staticvars.clickableObjects[0].o.transform.position[1] - staticvars.clickableObjects[i].o.transform.position[1]) * 100) / shadowDistance);
                    found = true;
                    break;
                }
            }
        }

        if (found)
        {
            shadows[2].transform.renderer.material.color = new Color(0.15f, 0.15f, 0.15f, 1) * (darkness / 100);
        }
        else
        {
            shadows[2].transform.renderer.material.color = new Color(0, 0, 0, 0); 

        }

        found = false;
        foreach (int i in six)
        {
            if(types[i] != 0)
            {
                if (staticvars.clickableObjects[i].o.transform.position.x != -2000)
                {
                    darkness = (((staticvars.clickableObjects[0].o.transform.position[1] - staticvars.clickableObjects[i].o.transform.position[1]) * 100) / shadowDistance);
                    found = true;
                    break;
                }
            }
        }

        if (found)
        {
            shadows[1].transform.renderer.material.color = new Color(0.15f, 0.15f, 0.15f, 1) * (darkness / 100);

        }
        else
        {
            shadows[1].transform.renderer.material.color = new Color(0, 0, 0, 0); 
        }

        found = false;
        foreach (int i in seven)
        {
            if(types[i] != 0)
            {
                if (staticvars.clickableObjects[i].o.transform.position.x != -2000)
                {
                    darkness = (((staticvars.clickableObjects[0].o.transform.position[1] - staticvars.clickableObjects[i].o.transform.position[1]) * 100) / shadowDistance);
                    found = true;
                    break;
                }
            }
        }

        if (found)
        {
            shadows[0].transform.renderer.material.color = new Color(0.15f, 0.15f, 0.15f, 1) * (darkness / 100);

        }
        else
        {
            shadows[0].transform.renderer.material.color = new Color(0, 0, 0, 0); 
        }
    }

    /// <summary>
    /// Builds the large tutorial guide piece fully transparent; playTutorialMuzzy fades it in and
    /// starts the instructions once alpha passes 0.85.
    /// </summary>
    void loadTutorialMuzzy()
    {
        tutorialMuzzy = new Box(0 * staticvars.scaleFactorX, 350 * staticvars.scaleFactorX, -999  );
        tutorialMuzzy.setTexture("red");
        tutorialMuzzy.setEayFrame(6);
        tutorialMuzzy.o.transform.localScale = tutorialMuzzy.o.transform.localScale * 2.5f;
        tutorialMuzzy.setColor(new Color(0, 0, 0, 0));
    }

    /// <summary>
    /// Picks the guide texts and arrow by the level name. Each line sits 38 * scaleFactorX below
    /// the one before, starting one step under the initial offset; for T1 the lines fall at -8,
    /// -46, -84 and -122 scaled units.
    /// </summary>
    void loadInstructionText()
    {
        tutorialTextLoaded = true;
        if (levels.currentlevelName == "T1")
        {
            Vector3 arrowButtonPos = new Vector3(staticvars.clickableObjects[47].getX() + 50 * staticvars.scaleFactorX, staticvars.clickableObjects[47].getY() + 90 * staticvars.scaleFactorX, staticvars.clickableObjects[47].getZ());
            tutorialArrow = new Button3d(arrowButtonPos);
            tutorialArrow.setUV(staticvars.TUTORIAL_ARROW);

            string[] texts = {"pick the muzzy", "and", "drag him to the right", "to complete three in a row"};
            float transpose = 30 * staticvars.scaleFactorX;
            for (int i = 0; i < texts.Length; i++)
            {
                transpose -= 38 * staticvars.scaleFactorX;
                tutorialInstructions = new NumberText(new Vector3(0 * staticvars.scaleFactorX, transpose, 0f));
                tutorialInstructions.setScale(new Vector3(32 * staticvars.scaleFactorX, 32 * staticvars.scaleFactorX, 1f));
                tutorialInstructions.setText(texts[i]);
                tutorialTextList.Add(tutorialInstructions);
            }
            doHint();
        }
         if (levels.currentlevelName == "T3")
        {
            Vector3 arrowButtonPos = new Vector3(staticvars.clickableObjects[39].getX() + 50 * staticvars.scaleFactorX, staticvars.clickableObjects[39].getY() + 90 * staticvars.scaleFactorX, staticvars.clickableObjects[39].getZ());
            tutorialArrow = new Button3d(arrowButtonPos);
            tutorialArrow.setUV(staticvars.TUTORIAL_ARROW);

            string[] texts = { "pick the muzzy", "and", "drag him to the right", "he will drop down", "and", "complete four in a row" };
            float transpose = 170 * staticvars.scaleFactorX;
            for (int i = 0; i < texts.Length; i++)
            {
                transpose -= 38 * staticvars.scaleFactorX;
                tutorialInstructions = new NumberText(new Vector3(0 * staticvars.scaleFactorX, transpose, 0f));
                tutorialInstructions.setScale(new Vector3(32 * staticvars.scaleFactorX, 32 * staticvars.scaleFactorX, 1f));
                tutorialInstructions.setText(texts[i]);
                tutorialTextList.Add(tutorialInstructions);
            }
            doHint();
        }

         if (levels.currentlevelName == "2-1")
         {
             Vector3 arrowButtonPos = new Vector3(staticvars.clickableObjects[39].getX() + 50 * staticvars.scaleFactorX, staticvars.clickableObjects[39].getY() + 90 * staticvars.scaleFactorX, staticvars.clickableObjects[39].getZ());
             tutorialArrow = new Button3d(arrowButtonPos);
             tutorialArrow.setUV(staticvars.TUTORIAL_ARROW);

             string[] texts = { "pick the muzzy", "and", "drag him down,", "he will change place", "with the muzzy below", "and", "complete double three in a row" };
             float transpose = 210 * staticvars.scaleFactorX;
             for (int i = 0; i < texts.Length; i++)
             {
                 transpose -= 38 * staticvars.scaleFactorX;
                 tutorialInstructions = new NumberText(new Vector3(0 * staticvars.scaleFactorX, transpose, 0f));
                 tutorialInstructions.setScale(new Vector3(32 * staticvars.scaleFactorX, 32 * staticvars.scaleFactorX, 1f));
                 tutorialInstructions.setText(texts[i]);
                 tutorialTextList.Add(tutorialInstructions);
             }      
         }
        // The tutorial hint is also requested here for any level name.
        doHint();
    }

    /// <summary>
    /// Eases the guide piece's body, eyes and mouth toward defaultcolor at 2 * deltaTime per frame,
    /// until the level is won.
    /// </summary>
    void playTutorialMuzzy()
    {
        if (tutorialMuzzy != null && !youwin)
        {
            if (tutorialTextLoaded)
            {
                tutorialMuzzy.playTutorial();
            }
            if (!tutorialTextLoaded)
            {
                if (tutorialMuzzy.o.renderer.material.color[3] > 0.85)
                {
                    loadInstructionText();
                }
            }
            
            tutorialMuzzy.o.renderer.material.color = Color.Lerp(tutorialMuzzy.getColor(), defaultcolor, 2 * Time.deltaTime);
            tutorialMuzzy.eay.renderer.material.color = Color.Lerp(tutorialMuzzy.getColor(), defaultcolor, 2 * Time.deltaTime);
            tutorialMuzzy.mouth.renderer.material.color = Color.Lerp(tutorialMuzzy.getColor(), defaultcolor, 2 * Time.deltaTime);
        }
    }

    /// <summary>
    /// Counts the displayed arcade score up toward the final score, one point per six calls, and
    /// stops the countdown sound once it gets there. The score uses the same formula as the saved
    /// one: (3600 - seconds) / moves, rounded, plus gameplayScore.
    /// </summary>
    void count()
    {
        int time = (int)(Minutes * 60 + Mathf.RoundToInt(Seconds));
        if (Minutes == 0)
        {
            time = Mathf.RoundToInt(Seconds);
        }

        score = (int)System.Math.Round((decimal)(3600 - time) / (decimal)(999 - movesUsed)) + gameplayScore;

        if (staticvars.getArcadeScore() + tempScoreCounter < score)
        {
            skipFramesCounter++;
            if (skipFramesCounter > 5)
            {
                skipFramesCounter = 0;
                tempScoreCounter++;

                try
                {
                    timer.setText((staticvars.getArcadeScore() + tempScoreCounter).ToString());
                }
                catch { }
            }
        }
        else
        {
            audioSource.Stop();
        }
    }
    /// <summary>
    /// Plays the click once and cancels further scheduled calls to itself.
    /// </summary>
    private void playClickSoundAfter()
    {
        playClickSound();
        CancelInvoke("playClickSoundAfter");
    }

    /// <summary>
    /// Store callback that grants the item by product id. Pro adds pro status, removes the banner
    /// and buy buttons, adds 15 hints and unlocks every puzzle level.
    /// </summary>
    public void onPurchased(PurchasableItem item)
    {
        if (item.Id == InAppManager.product10Hints)
        {
            staticvars.add10Hints();
            updateHintLabel();
        }
        else if (item.Id == InAppManager.product25Hints)
        {
            staticvars.add25Hints();
            updateHintLabel();
        }
        else if (item.Id == InAppManager.productPro)
        {
            staticvars.setToProVersion();
            try
            {
                hideTapForTapBanner();
            }
            catch { }
            buyProVersion.disableButton();
            buyProVersion2.disableButton();
            PlayerPrefs.SetInt("hints", PlayerPrefs.GetInt("hints") + 15);
            updateHintLabel();
            staticvars.unlockAllPuzzleLevels();
        }
    }

    /// <summary>
    /// True when both cells hold the same piece type.
    /// </summary>
    private bool cmpMuzzyes(int f, int s)
    {
        if (staticvars.clickableObjects[f].tIndex == staticvars.clickableObjects[s].tIndex)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Destroys every box's GameObject and nulls its entry. The list keeps its length until
    /// createGrid clears it, so createGrid must follow before anything reads the board.
    /// </summary>
    private void clearObjects()
    {
        if (staticvars.clickableObjects.Count > 0)
        {
            for (int i = 0; i < staticvars.clickableObjects.Count; i++)
            {
                Destroy(staticvars.clickableObjects[i].getObject());
                staticvars.clickableObjects[i] = null;
            }
        }
    }

    /// <summary>
    /// Snapshot of the 49 piece types, read from the boxes rather than from levelGrid.
    /// </summary>
    int[] getCurrentGrid()
    {
        int[] grid = new int[49];
        for (int i = 0; i < 49; i++)
        {
            grid[i] = staticvars.clickableObjects[i].tIndex;
        }
        return grid;
    }

    void useOneHint()
    {
        staticvars.useHint();
        updateHintLabel();
    }

    /// <summary>
    /// Rewrites the hint count and enables useAHint only when hints remain. The label is detached
    /// and the menu moved to its built position while the text is set, and the label is reattached
    /// before the saved menu position is restored, so it travels back with the menu.
    /// </summary>
    void updateHintLabel()
    {
        Vector3 hintmenupos = hintMenu.o.transform.position;
        hintMenu.o.transform.position = new Vector3(0, 0, -0.9f);
        hintNumber.Root.transform.parent = null;
        if (staticvars.hints() == 1)
        {
            hintNumber.setText("you have 1 hint");
            useAHint.enableButton();
        }

        else if (staticvars.hints() == 0)
        {
            hintNumber.setText("no hints");
            useAHint.disableButton();
        }
        else
        {
            hintNumber.setText("you have " + staticvars.hints() + " hints");
            useAHint.enableButton();
        }

        hintNumber.Root.transform.parent = hintMenu.o.transform;
        hintMenu.o.transform.position = hintmenupos;
    }

    void ufoPickUp()
    {
        // After the rewind the ufo flies out; the hint is then retried on the rewound board and
        // the blinking message is stopped.
        if((ufoTimeTraveler == true) && (this.ufo.flyOut == true))
        {
            doHintInterval();
            stopDoingHint();
        }
        if (pickingIndex > -1)
        {
            // Choosing phase: target the top cell of column pickingIndex. If cell 48 -
            // pickingIndex is empty, that column's boxes are hidden at once and the phase moves
            // on; the chained ifs can skip several columns in one frame.
            if (picking == false)
            {
                if (pickingIndex == 0)
                {
                    ufoTargetX = staticvars.clickableObjects[0].getX();
                    picking = true;

                    if (staticvars.clickableObjects[48].tIndex == 0)
                    {
                        foreach (int index in one)
                        {
                            staticvars.clickableObjects[index].setOnTempX();
                        }
                        pickingIndex = 1;
                    }        
                }
                if (pickingIndex == 1)
                {
                    ufoTargetX = staticvars.clickableObjects[1].getX();
                    picking = true;

                    if (staticvars.clickableObjects[47].tIndex == 0)
                    {
                        foreach (int index in two)
                        {
                            staticvars.clickableObjects[index].setOnTempX();
                        }
                        pickingIndex = 2;
                    }
                    
                }
                if (pickingIndex == 2)
                {
                    ufoTargetX = staticvars.clickableObjects[2].getX();
                    picking = true;

                    if (staticvars.clickableObjects[46].tIndex == 0)
                    {
                        foreach (int index in three)
                        {
                            staticvars.clickableObjects[index].setOnTempX();
                        }
                        pickingIndex = 3;
                    }
                    
                }
                if (pickingIndex == 3)
                {
                    ufoTargetX = staticvars.clickableObjects[3].getX();
                    picking = true;

                    if (staticvars.clickableObjects[45].tIndex == 0)
                    {
                        foreach (int index in four)
                        {
                            staticvars.clickableObjects[index].setOnTempX();
                        }
                        pickingIndex = 4;
                    }
                    
                }
                if (pickingIndex == 4)
                {
                    ufoTargetX = staticvars.clickableObjects[4].getX();
                    picking = true;

                    if (staticvars.clickableObjects[44].tIndex == 0)
                    {
                        foreach (int index in five)
                        {
                            staticvars.clickableObjects[index].setOnTempX();
                        }
                        pickingIndex = 5;
                    }
                    
                }
                if (pickingIndex == 5)
                {
                    ufoTargetX = staticvars.clickableObjects[5].getX();
                    picking = true;

                    if (staticvars.clickableObjects[43].tIndex == 0)
                    {
                        foreach (int index in six)
                        {
                            staticvars.clickableObjects[index].setOnTempX();
                        }
                        pickingIndex = 6;
                    }
                }
                if (pickingIndex == 6)
                {
                    ufoTargetX = staticvars.clickableObjects[6].getX();
                    picking = true;
                }
            }
            else
            {
                // Lifting phase: the ufo eases 6 * deltaTime of the way to the target column and
                // acts once within 10 * scaleFactorX.
                Vector3 ufoTargetPos = new Vector3(ufoTargetX, this.ufo.getY(), this.ufo.getZ());
                Vector3 muzzyTargetPos = new Vector3(ufoTargetX, this.ufo.getY(), this.ufo.getZ() + 0.2f);

                this.ufo.o.transform.position = Vector3.Lerp(this.ufo.getPos(), ufoTargetPos, 6 * Time.deltaTime);
                if (Vector3.Distance(this.ufo.o.transform.position, ufoTargetPos) < 10 * staticvars.scaleFactorX)
                {
                    // Phase 10 means every column is lifted and the ufo has reached its exit
                    // point; the rewind coroutine takes over.
                    if (pickingIndex == 10)
                    {
                        picking = false;
                        pickingIndex = -1;
                        StartCoroutine("ufoEnum");
                    }
                    else if (pickingIndex == 0)
                    {
                        foreach (int index in one)
                        {
                            Box muzzy = staticvars.clickableObjects[index];
                            // A Lerp with t = 1 puts each box exactly on the beam point, so the
                            // distance test passes and setOnTempX is applied.
                            muzzy.o.transform.position = Vector3.Lerp(muzzy.getPos(), muzzyTargetPos, 1);
                            if (Vector3.Distance(muzzy.o.transform.position, muzzyTargetPos) < 10 * staticvars.scaleFactorX)
                            {
                                muzzy.setOnTempX();
                            }
                        }
                        // The phase ends once the column's top cell reports an x below -1900.
                        if (staticvars.clickableObjects[0].getX() < -1900)
                        {
                            pickingIndex = 1;
                            picking = false;
                        }

                   }
                    else if (pickingIndex == 1)
                    {
                        foreach (int index in two)
                        {
                            Box muzzy = staticvars.clickableObjects[index];
                            muzzy.o.transform.position = Vector3.Lerp(muzzy.getPos(), muzzyTargetPos, 1);
                            if (Vector3.Distance(muzzy.o.transform.position, muzzyTargetPos) < 10 * staticvars.scaleFactorX)
                            {
                                muzzy.setOnTempX();
                            }
                        }
                        if (staticvars.clickableObjects[1].getX() < -1900)
                        {
                            pickingIndex = 2;
                            picking = false;
                        }
                    }
                    else if (pickingIndex == 2)
                    {
                        foreach (int index in three)
                        {
                            Box muzzy = staticvars.clickableObjects[index];
                            muzzy.o.transform.position = Vector3.Lerp(muzzy.getPos(), muzzyTargetPos, 1);
                            if (Vector3.Distance(muzzy.o.transform.position, muzzyTargetPos) < 1 * staticvars.scaleFactorX)
                            {
                                muzzy.setOnTempX();
                            }
                        }
                        if (staticvars.clickableObjects[2].getX() < -1900)
                        {
                            pickingIndex = 3;
                            picking = false;
                        }
                    }
                    else if (pickingIndex == 3)
                    {
                        foreach (int index in four)
                        {
                            Box muzzy = staticvars.clickableObjects[index];
                            muzzy.o.transform.position = Vector3.Lerp(muzzy.getPos(), muzzyTargetPos, 1);
                            if (Vector3.Distance(muzzy.o.transform.position, muzzyTargetPos) < 1 * staticvars.scaleFactorX)
                            {
                                muzzy.setOnTempX();
                            }
                        }
                        if (staticvars.clickableObjects[3].getX() < -1900)
                        {
                            pickingIndex = 4;
                            picking = false;
                        }
                    }
                    else if (pickingIndex == 4)
                    {
                        foreach (int index in five)
                        {
                            Box muzzy = staticvars.clickableObjects[index];
                            muzzy.o.transform.position = Vector3.Lerp(muzzy.getPos(), muzzyTargetPos, 1);
                            if (Vector3.Distance(muzzy.o.transform.position, muzzyTargetPos) < 1 * staticvars.scaleFactorX)
                            {
                                muzzy.setOnTempX();
                            }
                        }
                        if (staticvars.clickableObjects[4].getX() < -1900)
                        {
                            pickingIndex = 5;
                            picking = false;
                        }
                    }
                    else if (pickingIndex == 5)
                    {
                        foreach (int index in six)
                        {
                            Box muzzy = staticvars.clickableObjects[index];
                            muzzy.o.transform.position = Vector3.Lerp(muzzy.getPos(), muzzyTargetPos, 1);
                            if (Vector3.Distance(muzzy.o.transform.position, muzzyTargetPos) < 1 * staticvars.scaleFactorX)
                            {
                                muzzy.setOnTempX();
                            }
                        }
                        if (staticvars.clickableObjects[5].getX() < -1900)
                        {
                            pickingIndex = 6;
                            picking = false;
                        }
                    }
                    else if (pickingIndex == 6)
                    {
                        foreach (int index in seven)
                        {
                            Box muzzy = staticvars.clickableObjects[index];
                            muzzy.o.transform.position = Vector3.Lerp(muzzy.getPos(), muzzyTargetPos, 1);
                            if (Vector3.Distance(muzzy.o.transform.position, muzzyTargetPos) < 1 * staticvars.scaleFactorX)
                            {
                                muzzy.setOnTempX();
                            }
                        }
                        if (staticvars.clickableObjects[6].getX() < -1900)
                        {
                            // After the last column the ufo heads to -Screen.width + 128 *
                            // scaleFactorX, and phase 10 ends the pickup.
                            pickingIndex = 10;
                            ufoTargetX = -Screen.width + 128 * staticvars.scaleFactorX;
                        }
                    }
                }
            }
        }
    }

    void doHintInterval()
    {
        doHint();
    }

    /// <summary>
    /// Restarts the ufo hum from the beginning one second after the ufo hint begins.
    /// </summary>
    void playUfoSoundInterval()
    {
        stopUfoSound();
        playUfoSound();
    }

    void playDoingHint()
    {
        if (doingHintShowed == true)
        {
            dointhintLineOne.disableText();
            dointhintLineTwo.disableText();
            doingHintShowed = false;
        }
        else
        {
            dointhintLineOne.enableText();
            dointhintLineTwo.enableText();          
            doingHintShowed = true;
        }
    }

    /// <summary>
    /// Setting the flag before the toggle makes playDoingHint hide both lines, so the message
    /// always ends hidden.
    /// </summary>
    void stopDoingHint()
    {
        ufoTimeTraveler = false;
        doingHintShowed = true;
        CancelInvoke("playDoingHint");
        playDoingHint();
    }

    void activateHint()
    {
        hintAvailable = true;
    }

    /// <summary>
    /// Runs from OnGUI while pressed. Each enabled button under the pointer is highlighted and
    /// acted on by tag unless the ufo is flying; the others lose their highlight. Volume drags act
    /// on every call, and the other actions only on the press itself.
    /// </summary>
    void checkButtons()
    {
        foreach (Button3d button in buttons)
        {
            if (moused == true)
            {
                if (staticvars.inRect(pos, button) && button.enabled && !ufoFlying)
                {
                    
                    button.highlightGameplay();
                    if ((moused == true) || (holdingMouse == true))
                    {
                        if (button.tag == "volumeScroll")
                        {
                            // Maps the pointer across the bar's width (getX ± getScaleX) to a 0 to
                            // 100 volume: the right edge gives 100, the centre 50 and the left
                            // edge 0.
                            float minX = button.getX() - button.getScaleX();
                            float maxX = button.getX() + button.getScaleX();

                            float distance = maxX - minX;


                            float newDistance = pos[0] - button.getX() - button.getScaleX();
                            float newMinX = newDistance * 100 / distance;

                            staticvars.setMusicVolume(newMinX + 100);

                            // A click only sounds when the effects source is idle, so dragging
                            // does not restart it every call.
                            if (!audioSource.isPlaying)
                            {
                                playClickSound();
                            }
                            mainMusic.volume = staticvars.getMusicVolume();

                            button.setVolume((newMinX + 100) / 100);
                        }

                        if (button.tag == "sfxvolumeScroll")
                        {
                            float minX = button.getX() - button.getScaleX();
                            float maxX = button.getX() + button.getScaleX();

                            float distance = maxX - minX;


                            float newDistance = pos[0] - button.getX() - button.getScaleX();
                            float newMinX = newDistance * 100 / distance;

                            staticvars.setSFXVolume(newMinX + 100);

                            if (!audioSource.isPlaying)
                            {
                                playClickSound();
                            }

                            button.setVolume((newMinX + 100) / 100);
                        }
                    }
                    if ((moused == true) && !holdingMouse )
                    {
                        // Options pauses the game and animates the menu; the close calls below
                        // pass the same two positions in swapped order to setPos and animate.
                        if ((button.tag == "options") && (!gamePaused))
                        {
                            audioSource.clip = clickButtonSound; audioSource.Play();

                            gamePaused = true;
                            optionsMenu.beenAnimated = false;
                            optionsMenu.setPos(new Vector3(0, 0 * staticvars.scaleFactorX, -50));
                            optionsMenu.animate(new Vector3(0, 1200 * staticvars.scaleFactorY, -50));

                        }

                        if ((button.tag == "restart") && (!gamePaused))
                        {
                            audioSource.clip = clickButtonSound; audioSource.Play();

                            loadMap("restart");
                        }

                        // The hint menu cannot open while a hint-can't-help or no-way-out prompt
                        // is up.
                        if ((button.tag == "hint") && (!gamePaused) && (!hintCantHelpBool) && (!noWayOutBool))
                        {
                            audioSource.clip = clickButtonSound; audioSource.Play();

                            gamePaused = true;

                            hintMenu.setPos(new Vector3(0, 0 * staticvars.scaleFactorX, -50));
                            hintMenu.animate(new Vector3(0, 1200 * staticvars.scaleFactorY, -50));
                        }

                        if ((button.tag == "arrow") && (!gamePaused))
                        {
                            audioSource.clip = clickButtonSound; audioSource.Play();

                            undo();
                        }                                                

                        if ((button.tag == "xMenu") && (button.enabled))
                        {
                            gamePaused = false;
                            optionsMenu.beenAnimated = false;
                            hintMenu.beenAnimated = false;
                            optionsMenu.setPos(new Vector3(0, 1200 * staticvars.scaleFactorY, -50));
                            optionsMenu.animate(new Vector3(0, 0 * staticvars.scaleFactorX, -50));
                            audioSource.clip = clickButtonSound; audioSource.Play();
                        }

                        if ((button.tag == "hintXMenu") && (button.enabled))
                        {
                            xPressed(); 
                            audioSource.clip = clickButtonSound; audioSource.Play();
                            

                        }
                        //mute
                        if ((button.tag == "muteMusic") || (button.tag == "muteSfx"))
                        {
                            button.mutePressed();
                            audioSource.clip = clickButtonSound; audioSource.Play();
                        }

                        if (button.tag == "useAHint")
                        {
                            // A hint can be used only once per 6 seconds; the menu closes right
                            // after the hint is shown.
                            if (hintAvailable)
                            {
                                audioSource.clip = clickButtonSound; audioSource.Play();
                                hintAvailable = false;
                                Invoke("activateHint", 6);
                                doHint();
                                xPressed();
                            }
                            // Stops scanning the remaining buttons for this call once the
                            // use-a-hint button has been handled.
                            break;
                        }

                        if (button.tag == "backToMainMenu")
                        {
                            audioSource.clip = clickButtonSound; audioSource.Play();
                            CancelInvoke();
                            // Arcade mode returns to the main menu, and puzzle mode to the scene
                            // loaded after a puzzle win.
                            if (staticvars.gameMode == "arcade")
                            {

                                Application.LoadLevel("mainmenu");
                            }
                            else
                            {
                                Application.LoadLevel("arcademenu");
                            }
                        }

                        if (button.tag == "likeUs")
                        {
                            // The first three taps only update the button's state through
                            // likeUsClicked; after that each tap also opens the web page or the
                            // app wall.
                            if (staticvars.fbClicked() > 2)
                            {
                                if (isNuke)
                                {
                                    Application.OpenURL("http://www.barnesandnoble.com/s/Quarerel");
                                }

                                if (!isNuke)
                                {
                                    TapForTap.ShowAppWall();
                                }
                            }
                            button.likeUsClicked();
                            likeUs.setUV(staticvars.LIKE_US);
                            likeUs2.setUV(staticvars.LIKE_US);

                            updateHintLabel();
                        }

                        // The purchase buttons either grant directly under purchaseTest or start a
                        // store purchase that onPurchased completes.
                        if (button.tag == "buy10Hints")
                        {
                            if (purchaseTest)
                            {
                                staticvars.add10Hints();
                                updateHintLabel();
                            }
                            else
                            {
                                InAppManager.instance.buy("gameplay", InAppManager.product10Hints);
                            }
                        }

                        if (button.tag == "buy25Hints")
                        {
                            if (purchaseTest)
                            {
                                staticvars.add25Hints();
                                updateHintLabel();
                            }
                            else
                            {
                                InAppManager.instance.buy("gameplay", InAppManager.product25Hints);
                            }
                        }

                        if (button.tag == "buyProVersion")
                        {
                            if (purchaseTest)
                            {
                                staticvars.setToProVersion();
                                try
                                {
                                    hideTapForTapBanner();
                                }
                                catch { }
                                buyProVersion.disableButton();
                                buyProVersion2.disableButton();
                                PlayerPrefs.SetInt("hints", PlayerPrefs.GetInt("hints") + 15);
                                updateHintLabel();
                                staticvars.unlockAllPuzzleLevels();
                                
                            }
                            else
                            {
                                InAppManager.instance.buy("gameplay", InAppManager.productPro);
                            }
                        }
                    }
                }

                else
                {
                    button.clearHighlightGameplay();
                }
            }
        }
    }




    /// <summary>
    /// Rewinds arcade moves one at a time until HintManager finds a hint. Each pass undoes one
    /// move's bookkeeping the way arcade undo does and retries with the shorter history. When a
    /// hint is found, the board is rebuilt from the last snapshot with ufoFlying set, so the
    /// columns start hidden and the ufo re-projects them.
    /// </summary>
    IEnumerator ufoEnum()
    {
        bool isFound = false;
        while (isFound == false)
        {
            clearHintList();

            movesUsed -= 2;
            movesUsedForHint++;
            gameplayScore = scoresList.Last();
            scoresList.RemoveAt(scoresList.Count - 1);
            movesList.RemoveAt(movesList.Count - 1);

            if (HintManager.findHint(moves - movesUsedForHint, movesList)[0] != -1)
            {
                isFound = true;
                timer.setText(gameplayScore.ToString());

                // Frame waits separate the score update, the destroy and rebuild, and the
                // projection setup.
                yield return null;

                clearObjects();

                ufoFlying = true;
                this.ufo.flyOut = false;
                ufoXList.Clear();
                createGrid(undoList.Last());
                yield return null;

                this.ufo.clickable = false;
                this.ufo.ufoSpeed = 2f;
                this.ufo.setProjection(ufoXList);
                this.ufo.setupProjection();


                yield return null;
            }

            // The snapshot is popped on every pass, including the one just used for the rebuild,
            // as undo does.
            undoList.RemoveAt(undoList.Count - 1);

            yield return new WaitForSeconds(0.1f);
        }
        yield return null;
    }

    /// <summary>
    /// Shows four lines of trial-over text 72 * scaleFactorX apart, starting at 120 scaled units.
    /// </summary>
    void loadTrialText()
    {
        string[] texts = { "trial version is over", "if you like this game", "buy full version and", "get 400 levels more!" };
        float transpose = 192 * staticvars.scaleFactorX;
        for (int i = 0; i < texts.Length; i++)
        {
            transpose -= 72 * staticvars.scaleFactorX;
            tutorialInstructions = new NumberText(new Vector3(0 * staticvars.scaleFactorX, transpose, 0f));
            tutorialInstructions.setScale(new Vector3(48 * staticvars.scaleFactorX, 48 * staticvars.scaleFactorX, 1f));
            tutorialInstructions.setText(texts[i]);
        }
    }

    /// <summary>
    /// Resets the unlocked level to 0, stops the repeating calls and returns to the main menu.
    /// </summary>
    void lastLevelNuke()
    {
        PlayerPrefs.SetInt("unlockedLevel", 0);
        CancelInvoke("clearMemory");
        CancelInvoke("playMessagesAnimation");
        Application.LoadLevel("mainmenu");
    }

    /// <summary>
    /// Arcade start screen: a blinking "tap to play" plus the level label. The first three tutorial
    /// levels show the tutorial number, and later levels show the next unlocked level and the saved
    /// score.
    /// </summary>
    void loadStartUpMenu()
    {
        if (staticvars.gameMode == "arcade")
        {
            if (staticvars.tutorialLevel() < 3)
            {
                tap = new NumberText(new Vector3(0 * staticvars.scaleFactorX, 0 * staticvars.scaleFactorY, -999));
                tap.setText("tap to play");
                tap.setScale(new Vector3(64 * staticvars.scaleFactorX, 64 * staticvars.scaleFactorX, 0.5f));
                InvokeRepeating("playTap", 1, 0.5f);

                levelName = new NumberText(new Vector3(0 * staticvars.scaleFactorX, 300 * staticvars.scaleFactorY, -999));
                levelName.setText("level");
                levelName.setScale(new Vector3(48 * staticvars.scaleFactorX, 48 * staticvars.scaleFactorX, 0.5f));

                levelText = new NumberText(new Vector3(0 * staticvars.scaleFactorX, 230 * staticvars.scaleFactorY, -999));
                levelText.setText("tutorial " + (staticvars.tutorialLevel() + 1).ToString());
                levelText.setScale(new Vector3(64 * staticvars.scaleFactorX, 64 * staticvars.scaleFactorX, 0.5f));
            }
            else
            {                 
                scoreMenu = new NumberText(new Vector3(0 * staticvars.scaleFactorX, -100 * staticvars.scaleFactorY, -999));
                scoreMenu.setText("score");
                scoreMenu.setScale(new Vector3(48 * staticvars.scaleFactorX, 48 * staticvars.scaleFactorX, 0.5f));

                tap = new NumberText(new Vector3(0 * staticvars.scaleFactorX, 0 * staticvars.scaleFactorY, -999));
                tap.setText("tap to play");
                tap.setScale(new Vector3(64 * staticvars.scaleFactorX, 64 * staticvars.scaleFactorX, 0.5f));
                InvokeRepeating("playTap", 1, 0.5f);

                scoreText = new NumberText(new Vector3(0 * staticvars.scaleFactorX, -170 * staticvars.scaleFactorY, -999));
                scoreText.setText(((int)staticvars.getArcadeScore()).ToString());
                scoreText.setScale(new Vector3(64 * staticvars.scaleFactorX, 64 * staticvars.scaleFactorX, 0.5f));

                levelName = new NumberText(new Vector3(0 * staticvars.scaleFactorX, 300 * staticvars.scaleFactorY, -999));
                levelName.setText("level");
                levelName.setScale(new Vector3(48 * staticvars.scaleFactorX, 48 * staticvars.scaleFactorX, 0.5f));

                levelText = new NumberText(new Vector3(0 * staticvars.scaleFactorX, 230 * staticvars.scaleFactorY, -999));
                levelText.setText((staticvars.getUnlockedLevels() + 1).ToString());
                levelText.setScale(new Vector3(64 * staticvars.scaleFactorX, 64 * staticvars.scaleFactorX, 0.5f));
            }
        }
    }

    /// <summary>
    /// Toggles the "tap to play" text on each call, every 0.5 seconds from InvokeRepeating.
    /// </summary>
    void playTap()
    {
        if (tapShowed == true)
        {
            tap.disableText();
            tapShowed = false;
        }
        else
        {
            tap.enableText();
            tapShowed = true;
        }
    }

    /// <summary>
    /// Starts an arcade level on the first tap: it unpauses, marks the game started and hides the
    /// start screen, and on tutorial levels asks Update for the tutorial hint. The score texts
    /// exist only past the third tutorial level, which the guard mirrors.
    /// </summary>
    public void disableMenus()
    {
        if (staticvars.gameMode == "arcade")
        {
            gamePaused = false;
            gameStarted = true;

            selectedObject = null;

            CancelInvoke("playTap");

            tap.disableText();
            if (staticvars.tutorialLevel() >= 3)
            {
                scoreMenu.disableText();
                scoreText.disableText();
            }
            levelName.disableText();
            levelText.disableText();

            selectedObject = null;

            if (staticvars.tutorialLevel() < 3)
            {
                doTutorialHint = true;
            }
        }
    }
}
