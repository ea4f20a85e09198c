/*
 * Tracks arcade and puzzle progress as level numbers in PlayerPrefs, maps them to level names, and
 * loads that text asset from Resources into a 49-cell grid and a move count. Loading also sets the
 * shared statics currentlevelName and moves. Best puzzle times are keyed "levelTime" plus the
 * puzzle level number, where 0 means none saved.
 */
using UnityEngine;
using System;
using System.IO;
using System.Linq;

public class levels : MonoBehaviour
{
	public static int[] Level;
	public static int[] emptyField = new int[7*7];
	static public string[] TutoriallevelNames = new string[]{"T1","T3","2-1"};
	public static string currentlevelName = System.String.Empty;
	public static int moves;
	
	public static void switchArcadeLevel()
	{
		// An unset key reads as 0, so the first switch stores 1.
		PlayerPrefs.SetInt("arcadeLevel", getArcadeLevel()+1);
	}
	
	public static void switchPuzzleLevel()
	{
		PlayerPrefs.SetInt("puzzleLevel", getPuzzleLevel() + 1);
	}
	
	public static int[] getArcadeLevelArray()
	{
	
		return loadFromResolurce(sortedLevels.levelNames[getArcadeLevel()]);

		
				
		
	}
	public static int[] getPuzzleLevelArray()
	{
		return loadFromResolurce(sortedLevels.levelNames[getPuzzleLevel()]);
	}
	
	public static int[] getTutorialLevelArray()
	{
			// The index from staticvars.tutorialLevel() must be 0 to 2.
			return loadFromResolurce(TutoriallevelNames[staticvars.tutorialLevel()]);
	}
	
	public static int getArcadeLevel()
	{	
		return PlayerPrefs.GetInt("arcadeLevel");
	}
	
	public static int getPuzzleLevel()
	{
		return PlayerPrefs.GetInt("puzzleLevel");
	}
	
	public static int getArcadeLevelMoves()
	{
		return moves;
	}
	public static int getPuzzleLevelMoves()
	{
		return moves;
	}
	
	
	public static void setArcadeLevel(int level)
	{
		PlayerPrefs.SetInt("arcadeLevel", level);
	}
	
	public static void setPuzzleLevel(int level)
	{
		PlayerPrefs.SetInt("puzzleLevel",level);
	}
	
	public static void saveTime(int time)
	{
		// A stored 0 means no time yet, so any time replaces it; otherwise only a smaller one
		// does.
		if(time < PlayerPrefs.GetInt("levelTime"+levels.getPuzzleLevel()) || PlayerPrefs.GetInt("levelTime"+levels.getPuzzleLevel())==0)
		{
			
			PlayerPrefs.SetInt("levelTime"+levels.getPuzzleLevel(),time);
			print("saving time"+time+"for level:levelTime"+levels.getPuzzleLevel());
		}
	}
	
	public static bool bestTime(int time)
	{
		int lastTime = PlayerPrefs.GetInt("levelTime"+levels.getPuzzleLevel());
		print("last Time:"+lastTime);
		// A first completion, with nothing stored, is never reported as a best time.
		if(time < lastTime && lastTime>0)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	public static string getBestTimeAsString()
	{
		int lastTime = PlayerPrefs.GetInt("levelTime"+levels.getPuzzleLevel());
		// Integer division gives whole minutes and the remainder whole seconds: 125 yields 2 and
		// 5.
		float minutes = Mathf.Floor(lastTime/60);
		float seconds = lastTime%60;
		string timeMin = minutes.ToString("00");
		// "02" becomes "2" and "00" becomes empty, so times under a minute show seconds only,
		// while 125 shows "2:05".
		if(timeMin[0]=='0')
		{
			timeMin=""+timeMin[1];
			if(timeMin[0]=='0')
			{
				timeMin=string.Empty;
			}
		}
		
		string timeSec="";
		string timeresult;
		if(timeMin!=string.Empty)
		{
			timeSec=(Mathf.RoundToInt(seconds).ToString("00"));
			
			timeresult=timeMin+":"+timeSec;
		}
		else
		{
			timeSec=(Mathf.RoundToInt(seconds).ToString("00"));
			// Without minutes, 7 shows as "7".
			if(timeSec[0]=='0')
			{
				timeSec=""+timeSec[1];
			}
			if(timeSec=="60")
			{
				timeSec = (minutes+1)+":00";
			}
			timeresult = timeSec;
		}
		return timeresult;
	}
	
	public static int getBestLevelTime()
	{
		return PlayerPrefs.GetInt("levelTime"+levels.getPuzzleLevel());
	}
	
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public static int[] loadFromResolurce(string file)
	{
		TextAsset levelToLoad;
		
		// If no asset exists there, Resources.Load returns null and reading text throws.
		levelToLoad = (TextAsset)Resources.Load("levels/"+file);
		currentlevelName = file;
		return loadLevel(levelToLoad.text);
	}
	
	
	static int[] loadLevel(string levelText)
	{
		// This matches the 7 by 7 emptyField; cells the file leaves out stay 0.
		int[] level = new int[49];
		int index = 0;
		string commant = "none";
		
		using (StringReader reader = new StringReader(levelText))
		{
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				// Header lines switch the parse mode; lines before any header are ignored.
				if (line.Contains("Ime Nivoa"))
				{
					commant = "Level";
				}
				else if (line.Contains("Moves"))
				{
					commant = "Moves";
				}
				else
				{
					if (commant == "Level")
					{
						// Numbers are separated by spaces; empty entries, as a blank line gives,
						// are skipped. More than 49 numbers in total overrun the array.
						string[] numbers = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
						foreach (string number in numbers)
						{
	
							level[index] = Int32.Parse(number);
							index++;
						}
					}
					
					
					if (commant == "Moves")
					{
						// Each line after the Moves header overwrites moves; a blank or
						// non-numeric line throws FormatException.
						moves = Int32.Parse(line);
					}
				}
			}
		}
		
		return level;
	}
}
