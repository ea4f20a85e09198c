/*
 * Simulates a swap on a copied colour map and rates the board it leaves. testValues swaps the two
 * cells and calls playMoves on each one until no more tiles fall. playMoves clears lines of three
 * or more through a cell and then calls testForGravity, which drops tiles and calls playMoves on
 * every moved cell, so clears and falls cascade. objectSum turns the final map into the score that
 * AI.findSolution minimises.
 */
using UnityEngine;
using System.Collections.Generic;
public class AIMoves : MonoBehaviour {

	/// <summary>
	/// Each loop repeats at the same cell, because a fall may bring a new tile there that forms
	/// another line.
	/// </summary>
	public static int testValues(int i1,int i2){



		int[] map=AI.createTestArray();
		map[i2]=staticvars.clickableObjects[i1].getTextureIndex();
		map[i1]=staticvars.clickableObjects[i2].getTextureIndex();
		while(playMoves(i2,ref map)){}
		while(playMoves(i1,ref map)){}
		print ("object sum:"+objectSum(map));
		return objectSum(map);
	}
	/// <summary>
	/// horz and vert hold only the matching neighbours, so Count &gt; 1 means a line of three
	/// including index1. On an empty cell the runs are of empty cells, and clearing them changes
	/// nothing. The return value reports whether testForGravity moved anything, not whether this
	/// cell cleared.
	/// </summary>
	public static bool playMoves(int index1,ref int[] map){
		List<int> horz=new List<int>();
		List<int> vert=new List<int>();
		int maxR= AI.prebuildPaths[index1][0];
		int maxL= AI.prebuildPaths[index1][1];
		int maxD= AI.prebuildPaths[index1][2];
		int maxU= AI.prebuildPaths[index1][3];
		if (maxR > 0) {
		
			for(int r = 1 ; r < maxR+1; r++){
				int temp = map[index1+r];
				if(temp==map[index1]){
					horz.Add(index1+r);
				}else{
					break;
				}
			}
		}
		if (maxL > 0) {
			
			for(int r = 1 ; r < maxL+1; r++){
				int temp = map[index1 - r];
				if(temp == map[index1]){
					horz.Add(index1-r);
				}else{
					break;
				}
			}
		}
		if (maxD > 0) {
			
			for(int r = 1 ; r < maxD+1; r++){
				int temp = map[index1 +7*r];
				if(temp == map[index1]){
					vert.Add(index1+7*r);
				}else{
					break;
				}
			}
		}
		if (maxU > 0) {
			
			for(int r = 1 ; r < maxU+1; r++){
				int temp = map[index1 -7*r];
				if(temp == map[index1]){
					vert.Add(index1-7*r);
				}else{
					break;
				}
			}
		}
		print ("to destroy:"+(horz.Count+1));
		bool anyDestroy=false;
		if(horz.Count>1){
			anyDestroy=true;
			for(int i=0;i<horz.Count;i++){
				map[horz[i]]=0;
			}
		}
		if(vert.Count>1){
			anyDestroy=true;
			for(int i=0;i<vert.Count;i++){
				map[vert[i]]=0;
			}
		}
		
		if(anyDestroy){
			map[index1]=0;
		}
		return testForGravity (ref map);
	}
	/// <summary>
	/// A colour with one or two tiles left counts as 50; 3 red and 2 blue give 3 + 50 = 53. An
	/// empty board gives -1, below any other result, so a swap that clears everything wins the
	/// minimum.
	/// </summary>
	static int objectSum(int[] map){
		int blueCount = 0; 
		int redCount = 0; 
		int greenCount = 0; 
		int yellowCount = 0;
		int indigoCount = 0;
		int whiteCount = 0;

		for (int t = 0; t < map.Length; t++) {
			if(map[t]==1){
				blueCount++;
			}
			if(map[t]==2){
				redCount++;
			}
			if(map[t]==3){
				greenCount++;
			}
			if(map[t]==4){
				yellowCount++;
			}
			if(map[t]==5){
				indigoCount++;
			}
			if(map[t]==6){
				whiteCount++;
			}
		}
		if(redCount>0&&redCount<3){
			redCount=50;
		}
		if(whiteCount>0&&whiteCount<3){
			whiteCount=50;
		}
		if(yellowCount>0&&yellowCount<3){
			yellowCount=50;
		}	
		if(greenCount>0&&greenCount<3){
			greenCount=50;
		}	
		if(blueCount>0&&blueCount<3){
			blueCount=50;
		}
		if(indigoCount>0&&indigoCount<3){
			indigoCount=50;
		}
		int count = blueCount+ redCount+ greenCount+ yellowCount+ indigoCount+ whiteCount;
		if(count==0){
			return -1;
		}
		return count;

	}
	/// <summary>
	/// For each cell, starting from the top row, finds the lowest empty cell in the unbroken gap
	/// directly below a filled cell and swaps the tile down into it. A tile resting on another tile
	/// that moves later in the same pass waits for the next call.
	/// </summary>
	static bool testForGravity(ref int[] map){
		List<int> moves=new List<int>();
		for(int i=0;i<49;i++){
			int st=-1;
			int maxD= AI.prebuildPaths[i][2];

			for(int j=1;j<maxD+1;j++){
				int ind=i+j*7;
				if(ind<49){
					if(map[i]!=0&&map[ind]==0){
						st=ind;
					}else{
						break;
					}
				}
			}
			if(st!=-1){
				int temp=map[i];
				int temp2=map[st];
				map[i]=temp2;
				map[st]=temp;
				moves.Add(i);
				moves.Add(st);
			}
		}
		bool doneG=false;
		if(moves.Count>0){
		// Both the old and new positions are replayed. Their return values are ignored, and only
		// this method's own result tells the caller that a fall happened.
		foreach(int st in moves){
				playMoves(st,ref map);
				doneG=true;
			}
		}
		if(doneG){return true;}
		return false;
	}
}
