/*
 * Turns board-cell hint strings such as "A2A3" into pairs of cell indexes on a 7x7 board, and
 * decides which hint to show next. convertHints must run for the current level before findHint,
 * because findHint returns entries of the shared convertedHints array built from that level's hint
 * strings. findHint compares the player's most recent moves with the level's hint list in order,
 * and gives the next hint only when every move so far followed it. Tutorials read their hint from
 * tutorialHints instead.
 */
using UnityEngine;
using System.Collections.Generic;

public class HintManager : MonoBehaviour {
	public static string[][] tutorialHints = new string[][]{new string[]{"A2A3"},new string[]{"B3B4"},new string[]{"B3A3"}};
	public static int[][] convertedHints;
	/// <summary>
	/// Maps the letter to a row block (A is 42, G is 0) and the digit to 7 minus the digit, so "A2"
	/// gives 42+5=47 and "B3" gives 35+4=39. Letters other than A–G leave the block at 0.
	/// </summary>
	public static int getPos(string s){
		int first = 0;
		int second = 7-int.Parse(s[1].ToString());
		if(s[0]=='A')first = 6*7;
		if(s[0]=='B')first = 5*7;
		if(s[0]=='C')first = 4*7;
		if(s[0]=='D')first = 3*7;
		if(s[0]=='E')first = 2*7;
		if(s[0]=='F')first = 1*7;
		if(s[0]=='G')first = 0*7;

		return first+second;
	}
	/// <summary>
	/// Reads the second cell of a four-character hint the same way, from characters 2 and 3; for
	/// "A2A3" this gives 42+4=46.
	/// </summary>
	public static int getPosT(string s){
		int first = 2;
		int second = 7-int.Parse(s[3].ToString());
		print ("second is:"+second);
		
		if(s[2]=='A')first = 6*7;
		if(s[2]=='B')first = 5*7;
		if(s[2]=='C')first = 4*7;
		if(s[2]=='D')first = 3*7;
		if(s[2]=='E')first = 2*7;
		if(s[2]=='F')first = 1*7;
		if(s[2]=='G')first = 0*7;

		return first+second;
	}
	/// <summary>
	/// Returns the from and to cell indexes for a hint, so "A2A3" becomes {47, 46}.
	/// </summary>
	public static int[] getHint(string s){
		int[] hint = new int[2];
		hint[0] = getPos(s);
		hint[1] = getPosT(s);
		print("hint[0]"+hint[0]+",hint[1]"+hint[1]);
		return hint;
	}
	/// <summary>
	/// moves is the number of moves made so far. A move matches a hint in either direction, so
	/// swapping from and to still counts.
	/// </summary>
	public static int[] findHint(int moves, List<int[]> movesList){
		print("moves: "+moves);
		try{
		int lvl = gameplay.level-1;
		if(moves==0){
			return convertedHints[0];
		}
		if(moves==1){
			int[] lastMove = new int[]{movesList[movesList.Count-1][0],movesList[movesList.Count-1][1]};
			int[] firstHint = getHint(sortedLevels.hints[lvl][0]);
			if((lastMove[0]==firstHint[0] && lastMove[1]==firstHint[1]) || (lastMove[1]==firstHint[0] && lastMove[0]==firstHint[1])){
				print("true");
				return convertedHints[1];
			}
		}
		else if(moves==2){
			bool firstC = false;
			bool secondC = false;
			int[] lastMove = new int[]{movesList[movesList.Count-2][0],movesList[movesList.Count-2][1]};
			int[] firstHint = getHint(sortedLevels.hints[lvl][0]);
			if((lastMove[0]==firstHint[0] && lastMove[1]==firstHint[1]) || (lastMove[1]==firstHint[0] && lastMove[0]==firstHint[1])){
				firstC = true;
			}
			lastMove = new int[]{movesList[movesList.Count-1][0],movesList[movesList.Count-1][1]};
			int[] secondHint = getHint(sortedLevels.hints[lvl][1]);
			if((lastMove[0]==secondHint[0] && lastMove[1]==secondHint[1]) || (lastMove[1]==secondHint[0] && lastMove[0]==secondHint[1])){
				secondC= true;
			}
			if(firstC && secondC){
				return convertedHints[2];
			}
		}
		else if(moves==3){
			bool firstC = false;
			bool secondC = false;
			bool thirdC = false;
			int[] lastMove = new int[]{movesList[movesList.Count-3][0],movesList[movesList.Count-3][1]};
			int[] firstHint = getHint(sortedLevels.hints[lvl][0]);
			if((lastMove[0]==firstHint[0] && lastMove[1]==firstHint[1]) || (lastMove[1]==firstHint[0] && lastMove[0]==firstHint[1]))
				firstC = true;
			lastMove = new int[]{movesList[movesList.Count-2][0],movesList[movesList.Count-2][1]};
			int[] secondHint = getHint(sortedLevels.hints[lvl][1]);
			if((lastMove[0]==secondHint[0] && lastMove[1]==secondHint[1]) || (lastMove[1]==secondHint[0] && lastMove[0]==secondHint[1]))
				secondC = true;
			lastMove = new int[]{movesList[movesList.Count-1][0],movesList[movesList.Count-1][1]};
			int[] thirdHint = getHint(sortedLevels.hints[lvl][2]);
			if((lastMove[0]==thirdHint[0] && lastMove[1]==thirdHint[1]) || (lastMove[1]==thirdHint[0] && lastMove[0]==thirdHint[1]))
				thirdC= true;
			if(firstC && secondC && thirdC){
				return convertedHints[3];
			}
		}
		}catch{}

		// Reached when any move strayed from the hints, when moves is above 3, or when an
		// exception such as a too-short moves list was swallowed above.
		return new int[]{-1,-1};
	}
	public static int[] findTutorialHint(){
		int lvl = staticvars.tutorialLevel();
		return getHint(tutorialHints[lvl][0]);
	}

	public static int getLevelNumber(){
		return sortedLevels.hints.Length;
	}
	public static void convertHints(){
		int lvl = gameplay.level-1;
		int numberOfLvlHints = sortedLevels.hints[lvl].Length;
		convertedHints = new int[numberOfLvlHints][];
		for(int i=0;i<numberOfLvlHints;i++)
			convertedHints[i] = getHint(sortedLevels.hints[lvl][i]);
	}
}
