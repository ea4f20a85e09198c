/*
 * Holds the game's shared static state and wraps PlayerPrefs for progress, scores, hints, audio
 * settings, tutorial and purchase flags. It also builds quad meshes and loads textures from
 * Resources, and it scatters random clouds and bugs. Unset PlayerPrefs keys read back as 0 or an
 * empty string, and several getters treat that as "not yet set". Setup order matters. createMesh
 * must run before loadTextures, which puts a texture on the shared object o. setScaleFactor and
 * loadTextures must run before createLevelLockedObjects and loadClouds, which read scaleFactorX,
 * alfabetplusTexture and cloudsTexture.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Security.Cryptography;
using System.Security.AccessControl;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using System.Text;

public class staticvars : MonoBehaviour
{
	public static int score;
	public static int curLevel;
	public static string gameMode;

	/// <summary>
	/// Board cells scanned by conditions, which reads the first 49 entries, so the list must hold
	/// at least 49 boxes before it is called.
	/// </summary>
	public static List<Box> clickableObjects = new List<Box>();
	
	/// <summary>
	/// Shared quad built by createMesh; loadTextures assigns a texture to it, so it must exist
	/// first.
	/// </summary>
	public static GameObject o;
	/// <summary>
	/// Quad built by createLevelLockedObjects; its UVs come from levelLocked.
	/// </summary>
	public static GameObject lp;
	
	public static Texture muzzyBodiesTexture;
	public static Texture muzzyMouthsTexture;
	public static Texture alfabetplusTexture;
	public static Texture bugSetTexture;
	public static Texture wingsTexture;
	public static Texture cloudsTexture;
	public static Texture menuItemsTexture;
	public static Texture volumeBarTexture;
	public static Texture menuItemsTex;
	public static Texture rayTexture;
	public static Texture ufoTexture;
	public static Texture menuItems1024;
	public static Texture ropeTexture;
	public static Texture billboards1;
	public static Texture billboards2;
	public static Texture billboards3;
	public static Texture billboards4;
	public static Texture billboards5;
	/// <summary>
	/// Names in the same order as the tIndex values counted in conditions: 0 is empty, 1 blue,
	/// through 6 white.
	/// </summary>
	public static string[] texturesList = new string[] {"empty","blue","red","green","yellow","indigo","white"};
	
	
	/// <summary>
	/// Ratio of the screen to a 768x1024 reference, set by setScaleFactor; e.g. a 1536x2048 screen
	/// gives 2.0 on both axes.
	/// </summary>
	public static float scaleFactorX = 1.00f;
	public static float scaleFactorY = 1.00f;
	
	public static List<Button3d> clouds = new List<Button3d>();
	/// <summary>
	/// One shared generator used by every random pick in this class.
	/// </summary>
	public static System.Random d = new System.Random();
	
	public static List<NumberText> textsList = new List<NumberText>();
	public static List<Button3d> bugs = new List<Button3d>();
	/// <summary>
	/// Six UV coordinates, one per vertex of the six-vertex quad, assigned as the mesh uv in
	/// createLevelLockedObjects.
	/// </summary>
	private static Vector2[] levelLocked = new Vector2[6] { new Vector2(0.999f,0.25f),new Vector2(0.999f,0.375f),
															new Vector2(0.875f,0.25f),new Vector2(0.875f,0.25f),
															new Vector2(0.999f,0.375f),new Vector2(0.875f,0.375f)};
															
	/// <summary>
	/// Sequential sprite ids from 50 to 117; choseBug passes BEE and LADYBUG to Button3d.setUV.
	/// </summary>
	public static readonly int ARCADE_MENU_BUTTON = 50;	
	public static readonly int TOP_SCORE_BUTTON = 51;	
	public static readonly int PUZZLE_BUTTON = 52;	
	public static readonly int OPTIONS_BUTTON = 53;	
	public static readonly int DUEL_BUTTON = 54;	
	public static readonly int HELP_BUTTON = 55;
	public static readonly int ROPE_TEXTURE = 56;
	public static readonly int GRASS1 = 57;
	public static readonly int LOGO = 58;
	public static readonly int TABLA = 59;
	public static readonly int MENU_OPTIONS_BUTTON = 60;
	public static readonly int MENU_OPTIONS_BUTTONH = 61;
	public static readonly int ARROW_BUTTON = 62;
	public static readonly int ARROW_BUTTONH = 63;
	public static readonly int RESTART_BUTTON = 64;
	public static readonly int RESTART_BUTTONH = 65;
	public static readonly int HINT_BUTTON = 66;
	public static readonly int HINT_BUTTONH = 67;
	public static readonly int LEPTIR1 = 68;
	public static readonly int OPTIONS_MENU = 69;
	public static readonly int X = 70;
	public static readonly int FB = 71;
	public static readonly int KB = 72;
	public static readonly int TEXT = 73;
	public static readonly int LEVEL_PLAYED = 74;
	public static readonly int LEVEL_LOCKED = 75;
	public static readonly int SELECT_LEVEL = 76;
	public static readonly int YOU_HAVE = 77;
	public static readonly int MOVES = 78;
	public static readonly int MOVE = 79;
	public static readonly int LEFT = 80;
	public static readonly int VOLUME_BAR = 81;
	public static readonly int VOLUME_SCROLL = 82;
	public static readonly int MUTE_OFF = 83;
	public static readonly int MUTE_ON = 84;
	public static readonly int CREDITS_PANEL = 85;
	public static readonly int LEVEL = 86;
	public static readonly int SCORE = 87;
	public static readonly int TAP = 88;
	public static readonly int WELL_DONE = 89;
	public static readonly int TOO_MANY_MOVES = 90;
	public static readonly int TRY_AGAIN = 91;
	public static readonly int NO_MORE_TIME = 92;
	public static readonly int PRESS_BACK_BUTTON = 93;
	public static readonly int NO_WAY_OUT = 94;
	public static readonly int HINT_CANT_HELP = 95;
	public static readonly int HINT_MENU = 96;
	public static readonly int USE_A_HINT = 97;
	public static readonly int HINT_LABEL = 98;
	public static readonly int HINTS_LABEL = 99;
	public static readonly int YOU_HAVE_HINT = 100;
	public static readonly int BACK_TO_MAIN_MENU = 101;
	public static readonly int BUY_PRO_VERSION = 102;
	public static readonly int BUY_10_HINTS = 103;
	public static readonly int BUY_25_HINTS = 104;
	public static readonly int LIKE_US = 105;
	public static readonly int UFO = 106;
	public static readonly int PROJECTOR = 107;
	public static readonly int CLOUD_1 = 108;
	public static readonly int ARROW_LEFT = 109;
	public static readonly int ARROW_RIGHT = 110;
	public static readonly int BEE = 111;
	public static readonly int LADYBUG = 112;
	public static readonly int BEST_TIME = 113;
	public static readonly int TUTORIAL_ARROW = 114;
	public static readonly int HELP_PANEL1 = 115;
	public static readonly int HELP_PANEL2 = 116;
	public static readonly int MORE_GAMES = 117;
	
	public static bool isProVersion = false;
	
	/// <summary>
	/// Defaults to 0, which equals PLATFORM_ANDROID.
	/// </summary>
	public static int platform = 0;
	public static int PLATFORM_ANDROID = 0;
	public static int PLATFORM_AMAZON = 1;
	public static int PLATFORM_NOOKFULL = 2;
	
	public static void createMesh()
	{
		// The four corners span -0.5 to 0.5 in the XY plane, so a localScale of N gives a quad N
		// units wide.
		Vector3 p0 = new Vector3( -0.5f, -0.5f, 0f );
        Vector3 p1 = new Vector3( -0.5f, 0.5f, 0f );
        Vector3 p2 = new Vector3( 0.5f, -0.5f, 0f );
        Vector3 p3 = new Vector3( 0.5f, 0.5f, 0f );
		
		// Corners are listed twice so that each triangle owns three vertices, six in all, matching
		// a six-entry UV array.
		Vector3[] basVertices2 = new Vector3[] {
            p0, p1, p2, p2, p1, p3
        };
		
		// Reversed order (2,1,0 then 5,4,3) sets the winding, which decides the face that renders.
		int[] basTriangles = new int[] { 2,1,0,5,4,3};
		
		
		 o = (GameObject)Instantiate(Resources.Load("Cube"));
       

        // Clear comes before the new vertices so the Cube prefab's own triangles do not index past
        // the shorter vertex array.
        o.GetComponent<MeshFilter>().mesh.Clear();
        o.GetComponent<MeshFilter>().mesh.vertices = basVertices2;
        o.GetComponent<MeshFilter>().mesh.triangles = basTriangles;
        o.GetComponent<MeshFilter>().mesh.RecalculateNormals();
		o.transform.renderer.material.shader = Shader.Find("Transparent/Diffuse");
		
		
	}
	
	
	
	public static void loadTextures()
	{
		muzzyBodiesTexture = (Texture)Resources.Load("MuzzyBodiesAndEyes");
		muzzyMouthsTexture = (Texture)Resources.Load ("MuzzyMouths");
		alfabetplusTexture = (Texture)Resources.Load ("alfabetplus");
		bugSetTexture = (Texture) Resources.Load ("bugsetc");
		wingsTexture  =(Texture) Resources.Load ("wings");
		cloudsTexture = (Texture) Resources.Load ("clouds512x256");
		menuItemsTexture =  (Texture)Resources.Load ("menuitems512x128");
		volumeBarTexture = (Texture) Resources.Load ("NewVolumeBar");
		menuItemsTex = (Texture) Resources.Load ("menuitems");
		Texture tempRay  = (Texture) Resources.Load ("rayoflight");
		// Requires o from createMesh; it is null before that call.
		o.renderer.material.mainTexture = tempRay;
		rayTexture = tempRay;
		ufoTexture  =(Texture) Resources.Load ("ufo");
		menuItems1024 = (Texture) Resources.Load ("menuitems1024x128");
		ropeTexture =  (Texture)Resources.Load ("rope");
		
	}
	
	public static void loadBillboardsTextures()
	{
		billboards1 = (Texture) Resources.Load("billboards1");
		billboards2 = (Texture) Resources.Load("billboards2");
		billboards3 = (Texture) Resources.Load("billboards3");
		billboards4 = (Texture) Resources.Load("billboards4");
		billboards5 = (Texture) Resources.Load("billboards5");
	}
	
	
	public static void createLevelLockedObjects()
	{
		Vector3 p0 = new Vector3( -0.5f, -0.5f, 0f );
        Vector3 p1 = new Vector3( -0.5f, 0.5f, 0f );
        Vector3 p2 = new Vector3( 0.5f, -0.5f, 0f );
        Vector3 p3 = new Vector3( 0.5f, 0.5f, 0f );
		
		Vector3[] basVertices2 = new Vector3[] {
            p0, p1, p2, p2, p1, p3
        };
		
		int[] basTriangles = new int[] { 2,1,0,5,4,3};
		
		
		 lp = (GameObject)Instantiate(Resources.Load("Cube"));
       

        lp.GetComponent<MeshFilter>().mesh.Clear();
        lp.GetComponent<MeshFilter>().mesh.vertices = basVertices2;
        lp.GetComponent<MeshFilter>().mesh.triangles = basTriangles;
        lp.GetComponent<MeshFilter>().mesh.RecalculateNormals();
		
		lp.GetComponent<MeshFilter>().mesh.uv = levelLocked;
		// Both axes use scaleFactorX so the quad stays square; at 768 px wide it is 64x64 units.
		lp.transform.localScale = new Vector3(64*scaleFactorX,64 * scaleFactorX, 1);
		
		// Needs loadTextures to have run first, or this texture is still null.
		lp.renderer.material.mainTexture = alfabetplusTexture;
		
		lp.transform.renderer.material.shader = Shader.Find("Transparent/Diffuse");
		// The wrap mode is set on the shared alfabetplusTexture, so every material using that
		// texture is affected.
		lp.renderer.material.mainTexture.wrapMode = TextureWrapMode.Repeat;
		Color color = new Color(0.45f,0.45f,0.45f,1);
		
		lp.transform.renderer.material.color = color;
		
		// Turns the quad about half a turn around its local Y axis.
		lp.transform.RotateAroundLocal(new Vector3(0,1,0),-3.15f);
		// Parks the object far off screen at x = -7000 until it is moved into view.
		lp.transform.position = new Vector3(-7000,0,0);
		
	}
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	public static void saveScore(int score)    //Cuva poene tekuceg nivoa
	{
		PlayerPrefs.SetInt("score", score);
	}
	
	public static int getScore()
	{
		return PlayerPrefs.GetInt("score");
	}
	
	public static void setCurLevel(int level)    //Cuva trenutni nivo
	{
		PlayerPrefs.SetInt("curLevel", level);
	}
	
	
	public static void setMusicVolume(float volume)
	{
		// Converts a 0–100 slider value to 0–1; 0 is stored as 0.01 because getMusicVolume treats
		// a stored 0 as unset. E.g. 50 gives 0.5, and 0 gives 0.01.
		volume = volume / 100;
		if(volume == 0)
		{
			volume = 0.01f;
		}
		
		PlayerPrefs.SetFloat("MusicVolume",volume);
	}
	
	public static float getMusicVolume()
	{
		// A missing key reads as 0, so the first read stores and returns full volume 1.0.
		if(PlayerPrefs.GetFloat("MusicVolume") == 0)
		{
			PlayerPrefs.SetFloat("MusicVolume",1.00f);
		}
		return PlayerPrefs.GetFloat("MusicVolume");
		
	}
	
	public static void setSFXVolume(float volume)
	{
		// Same 0–100 to 0–1 mapping as setMusicVolume, with 0 kept off the unset value.
		volume = volume / 100;
		if(volume == 0)
		{
			volume = 0.01f;
		}
		PlayerPrefs.SetFloat("SFXVolume",volume);
	}
	
	public static float getSFXVolume()
	{
		if(PlayerPrefs.GetFloat("SFXVolume") == 0)
		{
			PlayerPrefs.SetFloat("SFXVolume",1.00f);
		}
		return PlayerPrefs.GetFloat("SFXVolume");
		
	}
	
	public static void saveUnlockedLevels(int score)    //Cuva koliko je nivoa otkljucano
	{
		PlayerPrefs.SetInt("unlockedLevel", score);
	}
	
	/// <summary>
	/// Any mode other than "puzzle", including null, reads the arcade key.
	/// </summary>
	public static int getUnlockedLevels()
	{
		if(gameMode =="puzzle")
		{
			return PlayerPrefs.GetInt("unlockedLevelPuzzle");
		}
		else
		{
			return PlayerPrefs.GetInt("unlockedLevel");	
		}
	}
	
	/// <summary>
	/// Increments the counter for the current mode; a mode that is neither "puzzle" nor "arcade"
	/// changes nothing.
	/// </summary>
	public static void UnlockedLevel()
	{
		if(gameMode =="puzzle")
		{
			PlayerPrefs.SetInt("unlockedLevelPuzzle",PlayerPrefs.GetInt("unlockedLevelPuzzle")+1);
			print("unlocked:"+PlayerPrefs.GetInt("unlockedLevelPuzzle"));
		}
		if(gameMode == "arcade")
		{
			PlayerPrefs.SetInt("unlockedLevel",PlayerPrefs.GetInt("unlockedLevel")+1);
			print ("unlocked:"+PlayerPrefs.GetInt("unlockedLevel"));
		}
	}
	
	public static void unlockAllPuzzleLevels()
	{
		// Stores the last index of sortedLevels.levelNames; with 50 names this writes 49.
		PlayerPrefs.SetInt("unlockedLevelPuzzle",sortedLevels.levelNames.Length-1);
	}
	
	public static string getLevelsArray()
	{
		// An unset key returns an empty string, which is replaced in memory by twenty '1'
		// characters and is not written back here.
		string levelsArray = PlayerPrefs.GetString("levelsArray");
		if(levelsArray == string.Empty )
		{
			for( int i=0; i<20; i++)
			{
				levelsArray+="1";	
			}
			
		}
		return levelsArray;
		
	}
	
	public static void unlock20Levels()
	{
		// On a fresh install this yields 20 default characters plus 20 new ones, so 40 are saved.
		string levelsArray = getLevelsArray();
		string newArray = string.Empty;
		
		for(int i=0; i<20; i++)
		{
			newArray +="1";
		}
		
		levelsArray+= newArray;
		print ( levelsArray.Length+"l"+levelsArray );
		PlayerPrefs.SetString("levelsArray",levelsArray);
	}
	
	/// <summary>
	/// The char at position level is replaced by the '2' that getUnlockedCount counts.
	/// </summary>
	public static void unlockLevel(int level)
	{
		// Rebuilds the string one character at a time; a level at or past its length leaves it
		// unchanged.
		string levelsArray = getLevelsArray();
		
		string noviString = string.Empty;
		for( int i=0; i<levelsArray.Length; i++)
		{
			if(i == level)
				{
					noviString +='2';
				}
				else
				{
					noviString += levelsArray[i];
				}
		}
		PlayerPrefs.SetString("levelsArray",noviString);
	}
	
	/// <summary>
	/// Counts the '2' characters and prints the tally; the method returns nothing.
	/// </summary>
	public static void getUnlockedCount()
	{
		string levelsArray = getLevelsArray();
		int count = 0;
		foreach(char c in levelsArray)
		{
			if( c == '2')
			{
				count++;
			}
		}
		print (count);
	}
	
	/// <summary>
	/// Scores the 49-cell board: 1 when every cell is empty, 0 when any colour has only 1 or 2
	/// cells, otherwise 2. E.g. two red cells give 0, and three red cells with the rest empty give
	/// 2.
	/// </summary>
	public static int conditions()
	{
		int blue=0;
		int red=0;
		int green=0;
		int yellow=0;
		int indigo=0;
		int white=0;
		int empty=0;
		// Cells whose tIndex lies outside 0–6 fall into no counter.
		for( int i=0; i<49; i++)
		{
			if( clickableObjects[i].tIndex == 0)
			{
				empty++;
			}
			if( clickableObjects[i].tIndex == 1)
			{
				blue++;
			}
			if( clickableObjects[i].tIndex == 2)
			{
				red++;
			}
			if( clickableObjects[i].tIndex == 3)
			{
				green++;
			}
			if( clickableObjects[i].tIndex == 4)
			{
				yellow++;
			}
			if( clickableObjects[i].tIndex == 5)
			{
				indigo++;
			}
			if( clickableObjects[i].tIndex == 6)
			{
				white++;
			}
		}
		// The all-empty test runs first, so an empty board returns 1 before the colour checks.
		if(empty == 49)
		{
			return 1;
		}
		if(red>0 && red < 3)
		{
			return 0;
		}
		
		if(white>0 && white < 3)
		{
			return 0;
		}
		if(green>0 && green < 3)
		{
			return 0;
		}
		if(yellow>0 && yellow < 3)
		{
			return 0;
		}
		if(blue>0 && blue < 3)
		{
			return 0;
		}
		if(indigo>0 && indigo < 3)
		{
			return 0;
		}
		
		return 2;
		
	}
	
	/// <summary>
	/// Only levels 1–10 map to keys "Score1" to "Score10"; any other level returns 0.
	/// </summary>
	public static float  getLevelScore(int level)
	{
			if(level == 1)
			{
				return PlayerPrefs.GetFloat("Score1");
				
			}
			if(level == 2)
			{
				return PlayerPrefs.GetFloat("Score2");
				
			}
			if(level == 3)
			{
				return PlayerPrefs.GetFloat("Score3");
				
			}
			if(level == 4)
			{
				return PlayerPrefs.GetFloat("Score4");
				
			}
			if(level == 5)
			{
				return PlayerPrefs.GetFloat("Score5");
				
			}
			if(level == 6)
			{
				return PlayerPrefs.GetFloat("Score6");
				
			}
			if(level == 7)
			{
				return PlayerPrefs.GetFloat("Score7");
				
			}
			if(level == 8)
			{
				return PlayerPrefs.GetFloat("Score8");
				
			}
			if(level == 9)
			{
				return PlayerPrefs.GetFloat("Score9");
				
			}
			if(level == 10)
			{
				return PlayerPrefs.GetFloat("Score10");
				
			}
		
		return 0;
	}
	
	public static float[] getLevelScoreArray()
	{
		// Holds 49 slots, but only indices 0–10 are filled with levels 1–11; level 11 reads as 0,
		// and the rest stay at their default 0.
		float[] array = new float[49];
		
		for(int i=0; i< 11; i++)
		{
			array[i] = getLevelScore(i+1);
		}
		
		return array;
	}
	
	public static float getScoreSum()
	{
		float temp=0;
		// Sums levels 1–49, though only levels 1–10 can be non-zero because of getLevelScore.
		for(int i=0; i< 49; i++)
		{
			temp += getLevelScore(i+1);
		}
		return temp;
	}
	
	public static void saveLevelScore(int level, int sc)
	{
		// Clamps the value to nine digits before it is stored as a float.
		if(sc>999999999)
		{
			sc = 999999999;
		}
		// Levels outside 1–10 are not written.
		if(level == 1)
		{
			PlayerPrefs.SetFloat("Score1",sc);
			
		}
		if(level == 2)
		{
			PlayerPrefs.SetFloat("Score2",sc);
			
		}
		if(level == 3)
		{
			PlayerPrefs.SetFloat("Score3",sc);
			
		}
		if(level == 4)
		{
			PlayerPrefs.SetFloat("Score4",sc);
			
		}
		if(level == 5)
		{
			PlayerPrefs.SetFloat("Score5",sc);
			
		}
		if(level == 6)
		{
			PlayerPrefs.SetFloat("Score6",sc);
			
		}
		if(level == 7)
		{
			PlayerPrefs.SetFloat("Score7",sc);
			
		}
		if(level == 8)
		{
			PlayerPrefs.SetFloat("Score8",sc);
			
		}
		if(level == 9)
		{
			PlayerPrefs.SetFloat("Score9",sc);
			
		}
		if(level == 10)
		{
			PlayerPrefs.SetFloat("Score10",sc);
			
		}
	}
	
	public static void saveArcadeScore(int sc)
	{
		// Caps arcade scores at six digits; 1234567 is stored as 999999.
		if(sc>999999)
		{
			sc = 999999;
		}
		PlayerPrefs.SetFloat("arcadeScore",sc);
	}
	
	public static float getArcadeScore()
	{
		return PlayerPrefs.GetFloat("arcadeScore");
	}
	
	/// <summary>
	/// Resets only the arcade score; the per-level "Score" keys are kept.
	/// </summary>
	public static void resetScores()
	{
		PlayerPrefs.SetFloat("arcadeScore",0.00f);
	}
	
	
	public static void fbSelected()
	{
		// Counts presses by reading the current value and writing it back plus one.
		PlayerPrefs.SetInt("fb",fbClicked()+1);
	}
	
	public static int fbClicked()
	{
		return PlayerPrefs.GetInt("fb");
	}
	
	public static bool musicMuted()
	{
		if(PlayerPrefs.GetInt("musicMuted")==1)
		{
			return true;
		}
		
		return false;
	}
	
	public static void muteMusicPressed()
	{
		// Toggles between 0 and 1; any other stored value is left as it is.
		if(PlayerPrefs.GetInt("musicMuted") == 0)
		{
			PlayerPrefs.SetInt("musicMuted",1);
		}
		
		else if(PlayerPrefs.GetInt("musicMuted") == 1)
		{
			PlayerPrefs.SetInt("musicMuted",0);
		}
	}
	
	public static bool sfxMuted()
	{
		if(PlayerPrefs.GetInt("sfxMuted")==1)
		{
			return true;
		}
		
		return false;
	}
	
	public static void muteSfxPressed()
	{
		// Same 0/1 toggle as muteMusicPressed, on the sfx key.
		if(PlayerPrefs.GetInt("sfxMuted") == 0)
		{
			PlayerPrefs.SetInt("sfxMuted",1);
		}
		
		else if(PlayerPrefs.GetInt("sfxMuted") == 1)
		{
			PlayerPrefs.SetInt("sfxMuted",0);
		}
	}
	
	
	public static bool tutorialPlayed()
	{
		if(PlayerPrefs.GetInt("tutorialPlayed")==1)
		{
			return true;
		}
		return false;
	}
	
	public static void setTutorialPlayed(int played)
	{
		PlayerPrefs.SetInt("tutorialPlayed",played);
		// Setting the tutorial state while gameplay.isNuke is true also unlocks every puzzle
		// level.
		if(gameplay.isNuke)
		{
			unlockAllPuzzleLevels();
		}
	}
	
	public static string tutorialStartedFrom()
	{
		return PlayerPrefs.GetString("startedFrom");
	}
	
	public static void StartTutorialFrom(string meni)
	{
		PlayerPrefs.SetString("startedFrom",meni);
	}
	
	public static int tutorialLevel()
	{
		return PlayerPrefs.GetInt("tutorialLevel");
	}
	
	public static void setTutorialInt(int l)
	{
		PlayerPrefs.SetInt("tutorialLevel",l);
		// A level of 3 or more marks the tutorial as played, which can in turn unlock puzzle
		// levels through setTutorialPlayed.
		if(l >= 3 )
		{
			setTutorialPlayed(1);
		}
	}
	
	public static int hints()
	{
		return PlayerPrefs.GetInt("hints");
	}
	
	public static void setHints(int h)
	{
		PlayerPrefs.SetInt("hints",h);
	}
	
	public static void useHint()
	{
		// Read, modify and write on one key; 5 becomes 4.
		PlayerPrefs.SetInt("hints",PlayerPrefs.GetInt("hints")-1);
	}
	
	public static void add10Hints()
	{
		print ("add 10 hints");
		PlayerPrefs.SetInt("hints",PlayerPrefs.GetInt("hints")+10);
	}
	
	public static void add25Hints()
	{
		PlayerPrefs.SetInt("hints",PlayerPrefs.GetInt("hints")+25);
	}
	
	public static int defaultHintsAdded()
	{
		return PlayerPrefs.GetInt("dfh");
	}
	
	public static void setDefaultHintsAdded()
	{
		// Sets the flag that defaultHintsAdded reads, and overwrites any existing hint count with
		// 5.
		PlayerPrefs.SetInt("dfh",1);
		PlayerPrefs.SetInt("hints",5);
		
	}
	
	public static void setScaleFactor()
	{
		// The divisors are floats so the result is not truncated; a 1080-wide screen gives
		// 1.40625.
		scaleFactorX = Screen.width / 768.00f;
		scaleFactorY = Screen.height / 1024.00f;
	}
	
	public static bool isLastLevel()
	{
		// True when the arcade counter is the last index; with 50 level names, 49 counts as last.
		if(PlayerPrefs.GetInt("unlockedLevel") + 1 == sortedLevels.levelNames.Length)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// The getScale values act as half-extents around the centre, and the edges are excluded. E.g.
	/// x = 100 and scaleX = 20 accept only 80 &lt; px &lt; 120.
	/// </summary>
	public static bool inRect(Vector3 pos, Box b)
	{
		return pos[0]  > b.getX()-b.getScaleX() && pos[0]<b.getX()+b.getScaleX() 
			&& pos[1] > b.getY()-b.getScaleY() && pos[1] < b.getY()+b.getScaleY();
	}	
	
	
	public static bool inRect(Vector3 pos, Button3d b)
	{
		return pos[0]  > b.getX()-b.getScaleX() && pos[0]<b.getX()+b.getScaleX() 
			&& pos[1] > b.getY()-b.getScaleY() && pos[1] < b.getY()+b.getScaleY();
	}
	
	public static bool inRect(Vector3 pos, billboard b)
	{
		return pos[0]  > b.getX()-b.getScaleX() && pos[0]<b.getX()+b.getScaleX() 
			&& pos[1] > b.getY()-b.getScaleY() && pos[1] < b.getY()+b.getScaleY();
	}
	
	
	/// <summary>
	/// Indices count as neighbours when they differ by exactly 1 or exactly 7; e.g. 10 neighbours
	/// 9, 11, 3 and 17, but not 16.
	/// </summary>
	public static bool isNeighbour(int index1,int index2)
	{
		if( index1+1 == index2)
		{
			return true;
		}
		
		if( index1-1 == index2)
		{
			return true;
		}
		
		if( index1+7 == index2)
		{
			return true;
		}
		
		if( index1-7 == index2)
		{
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// AI.prebuildPaths[index1] supplies the forward reach in [0] and the backward reach in [1].
	/// E.g. index1 = 5 with a reach of 3 accepts index2 up to 8; equal indices return false.
	/// </summary>
	public static bool inSameX(int index1,int index2)
	{
		if(index1<index2 && index1 + AI.prebuildPaths[index1][0] >= index2)
		return true;
		
		else if(index1>index2 && index1-AI.prebuildPaths[index1][1]<=index2)
		return true;
		
		return false;
	}
	
	
	
	public static Texture getRandomBackground()
	{
		 // Next(4) returns 0–3, and each value picks one of four backgrounds.
		 int i = d.Next(4);
		if( i==0)
        {
            return (Texture) Resources.Load("BG1");
        }
        if( i==1)
        {
            return (Texture) Resources.Load("BG2");
        }
        if( i==2)
        {
            return (Texture) Resources.Load("BG3");
        }
		if( i==3)
		{
			return (Texture) Resources.Load("BG4");
		}
		return (Texture) Resources.Load("BG1");
	}
	
	public static Texture getRandomGrass()
	{
		// Next(3) returns 0–2, one per grass mask.
		int i = d.Next(3);
		if(i==0)
		{
			return (Texture) Resources.Load("grassmask");
		}
		
		if(i==1)
		{
			return (Texture) Resources.Load("grassmask2");
		}
		
		if(i==2)
		{
			return (Texture) Resources.Load("grassmask3");
		}
		return (Texture) Resources.Load("grassmask");
	}
	
	public static Vector2[][] getRandomLeptir()
	{
		// Picks one of three butterfly UV sets from maps.
		int i = d.Next(3);
		if(i==0)
		{
			return maps.prviLeptir;
		}
		
		if(i==1)
		{
			return maps.drugiLeptir;
		}
		
		if(i==2)
		{
			return maps.treciLeptir;
		}
		return maps.drugiLeptir;
	}
	
	public static void loadClouds()
	{
		// Clearing the list first lets repeated calls replace the set; the old cloud objects are
		// not destroyed here.
		clouds.Clear();
		
		for(int i = 0; i < 4; i++)
		{
			// The first four clouds start at or left of x = 0, up to 532 scaled units away.
			float x = -d.Next((int)(532*scaleFactorX));
			float y = 100;
			int a = (int)(196*scaleFactorX);
			// d.Next needs its lower bound first, so a and b are ordered here. When they are
			// equal, y stays 100. At 768x1024, a = 196 and b = 212, so y falls in 196–211.
			int b = (int)(Screen.height/2-300*scaleFactorX);
			if(a>b)
			{
				y = d.Next(b,a);
			}
			else if(b>a)
			{
				y = d.Next(a,b);
			}
			
			Button3d bt = new Button3d(new Vector3(x,y,500));
			bt.setCloudUV();
			
			clouds.Add(bt);
			
		}
		for(int i=0; i<3; i++)
		{
			// Three more clouds spread across -732 to 732 scaled units in x and 0 to 331 in y, at
			// a scaled depth of 432, before reloadCloudPosition adjusts them.
			Button3d bt = new Button3d(new Vector3(d.Next((int)(-732 * scaleFactorX),(int) ( 733 * scaleFactorX)),
														d.Next((int) (332 * scaleFactorX)) , (int) (432 * scaleFactorX) ));
			bt.reloadCloudPosition();
			bt.setCloudUV();
			clouds.Add(bt);
		}
		
		foreach(Button3d bt in clouds)
		{
			
			// Parenting to "Main Camera" makes the clouds move with the camera; the lookup fails
			// if no object has that name.
			bt.getObject().transform.parent = GameObject.Find("Main Camera").gameObject.transform;
			// Needs cloudsTexture from loadTextures.
			bt.o.renderer.material.mainTexture = cloudsTexture;
		}
	}
	
	public static void choseBug()
	{
		
		// Only the first bug's GameObject is destroyed before the list is cleared.
		if(bugs.Count > 0)
		{
			Destroy(bugs[0].o);
		}
		bugs.Clear();
		// The draw runs from 0 to 49, which gives a butterfly for 0–29 (60%), a bee for 30–44
		// (30%) and a ladybug for 45–49 (10%).
		int i = d.Next(0,50);
		if(i < 30)
		{
			Button3d b = new Button3d(new Vector3(0,0,-2));
			b.setLeptirUV();
			bugs.Add(b);
			print ("butterfly");
		}
		else if( i >= 30 && i < 45)
		{
			Button3d b = new Button3d(new Vector3(0,0,-10));
			b.setUV(BEE);
			
			print ("bee");
			
			bugs.Add(b);
		}
		else if( i>=45)
		{
			// The ladybug starts at the bottom edge of the screen, at depth -1050.
			Button3d b = new Button3d(new Vector3(0, -Screen.height/2,-1050));
			b.setUV(LADYBUG);
			print ("ladyBug");
			bugs.Add(b);
		}
	}
	
	
	public static void setToProVersion()
	{
		// Writes both the pref and the static flag; getIsProVersion reads only the pref.
		PlayerPrefs.SetInt("isProVersion",1);
		isProVersion = true;
	}
	
	public static bool getIsProVersion()
	{
		if(PlayerPrefs.GetInt("isProVersion") == 1)
		{
			return true;
		}
		
		return false;
	}
	
	public static int getShowAd()
	{
		return PlayerPrefs.GetInt("showAd");
	}
	
	public static void setShowAd()
	{
		// Cycles the counter through 1, 2 and 3: from 3 the next call stores 4, which is then
		// reset to 1.
		PlayerPrefs.SetInt("showAd",getShowAd()+1);
		if(getShowAd()>3)
		{
			PlayerPrefs.SetInt("showAd",1);
		}
	}
}
