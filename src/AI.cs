/*
 * Picks one tile swap on a 7-by-7 board of 49 cells, numbered row by row so that +1 is one cell
 * right and +7 is one cell down. findSolution asks checkForPriority to score each filled cell.
 * That method reads a colour map from createTestArray and uses checkConnectionsX,
 * checkConnectionsY and gravityCheck to measure the runs a moved tile would join, then stores four
 * direction scores on the cell's hintDirection. The best cell's best direction gives the move;
 * when several cells score zero or more, AIMoves.testValues simulates each one and the swap
 * leaving the smallest tile sum wins. An off-board result falls back to randomMove. Each helper
 * rebuilds the map from staticvars.clickableObjects whenever it is called, so they all read the
 * live board.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;
public class AI : MonoBehaviour {
	/// <summary>
	/// One row per cell, giving how many steps fit right, left, down and up before the board edge,
	/// in that order; cell 10 (row 1, column 3) has {3,3,5,1}. Each scan uses these counts as loop
	/// bounds, so stepping from a cell in 0..48 stays inside 0..48.
	/// </summary>
	public static int[][] prebuildPaths = {new int[]{6, 0, 6, 0}, new int[]{5, 1, 6, 0}, new int[]{4, 2, 6, 0}, new int[]{3, 3, 6, 0}, new int[]{2, 4, 6, 0}, new int[]{1, 5, 6, 0}, new int[]{0, 6, 6, 0}, new int[]{6, 0, 5, 1}, new int[]{5, 1, 5, 1}, new int[]{4, 2, 5, 1}, new int[]{3, 3, 5, 1}, new int[]{2, 4, 5, 1}, new int[]{1, 5, 5, 1}, new int[]{0, 6, 5, 1}, new int[]{6, 0, 4, 2}, new int[]{5, 1, 4, 2}, new int[]{4, 2, 4, 2}, new int[]{3, 3, 4, 2}, new int[]{2, 4, 4, 2}, new int[]{1, 5, 4, 2}, new int[]{0, 6, 4, 2}, new int[]{6, 0, 3, 3}, new int[]{5, 1, 3, 3}, new int[]{4, 2, 3, 3}, new int[]{3, 3, 3, 3}, new int[]{2, 4, 3, 3}, new int[]{1, 5, 3, 3}, new int[]{0, 6, 3, 3}, new int[]{6, 0, 2, 4}, new int[]{5, 1, 2, 4}, new int[]{4, 2, 2, 4}, new int[]{3, 3, 2, 4}, new int[]{2, 4, 2, 4}, new int[]{1, 5, 2, 4}, new int[]{0, 6, 2, 4}, new int[]{6, 0, 1, 5}, new int[]{5, 1, 1, 5}, new int[]{4, 2, 1, 5}, new int[]{3, 3, 1, 5}, new int[]{2, 4, 1, 5}, new int[]{1, 5, 1, 5}, new int[]{0, 6, 1, 5}, new int[]{6, 0, 0, 6}, new int[]{5, 1, 0, 6}, new int[]{4, 2, 0, 6}, new int[]{3, 3, 0, 6}, new int[]{2, 4, 0, 6}, new int[]{1, 5, 0, 6}, new int[]{0, 6, 0, 6}};



	/// <summary>
	/// Builds a colour map in which each cell holds the position of its texture name in
	/// staticvars.texturesList. Entries beyond the object count stay 0, the value the gravity code
	/// treats as empty, and a name missing from the list gives -1.
	/// </summary>
	public static int[] createTestArray(){
		int[] m = new int[49];
		if (staticvars.clickableObjects.Count>0) {
			for (int i = 0; i < staticvars.clickableObjects.Count; i++) {
				m[i]=Array.IndexOf(staticvars.texturesList,staticvars.clickableObjects[i].getTextureName());
			}
		}
		return m;
	}
	/// <summary>
	/// Returns {from, to} cell indices of the chosen swap.
	/// </summary>
	public static int[] findSolution(){

		// h[i] is cell i's best direction score; empty cells get the lowest int, so a filled cell
		// always wins the maximum below.
		List<int> h = new List<int> ();
		for (int i = 0; i < 49; i++) {
			int[] j=new int[]{int.MinValue,int.MinValue,int.MinValue,int.MinValue};
			if(staticvars.clickableObjects[i].getTextureName()!="empty"){
				j=checkForPriority(i);
			}
			h.Add(j.Max());
		}
		// IndexOf returns the first cell holding the top score, so a tie goes to the lowest index.
		int c = h.IndexOf (h.Max ());
		int a = 0;
		int[] hintD = staticvars.clickableObjects[c].hintDirection;
		// The four tests run in order with no else, so on tied scores the later one wins: up over
		// down over left over right. For hintD {2,-999,2,-999}, down wins and a = c+7.
		if (hintD.Max () == hintD [0]) {
			a = c+1;
		}
		if (hintD.Max () == hintD [1]) {
			a = c-1;
		}
		if (hintD.Max () == hintD [2]) {
			a = c+7;
		}
		if (hintD.Max () == hintD [3]) {
			a = c-7;
		}
		int[] finalMove = {c,a};

		// A target outside 0..48, such as c-7 for a top-row cell, triggers a random legal swap
		// instead; k holds a one-hot direction followed by the cell at k[4].
		if(c<0||c>48||a<0||a>48){
			int[] k = randomMove();
			int y = k[4];
			if(k[0]==1){
				finalMove[1] = y+1;
			}
			if(k[1]==1){
				finalMove[1] = y-1;
			}
			if(k[2]==1){
				finalMove[1] = y+7;
			}
			if(k[3]==1){
				finalMove[1] = y-7;
			}
			finalMove[0] = y;
		}else{
			// Gathers one candidate for each cell whose best score is zero or more, using the same
			// tie order as above.
			List<int[]> fmoves = new List<int[]>();
			for(int i=0;i<49;i++){
				int v=h[i];
				int[] p=new int[2];
				if(v>-1){
					int ind=0;
					int[] hintDe = staticvars.clickableObjects[i].hintDirection;
					if (hintDe.Max () == hintDe [0]) {
						ind = i+1;
					}
					if (hintDe.Max () == hintDe [1]) {
						ind = i-1;
					}
					if (hintDe.Max () == hintDe [2]) {
						ind = i+7;
					}
					if (hintDe.Max () == hintDe [3]) {
						ind = i-7;
					}
					p[0]=i;
					p[1]=ind;
					fmoves.Add(p);

				}
			}

			// With two or more candidates, each swap is simulated and the smallest objectSum is
			// kept; IndexOf takes the first of any tied minima. With zero or one candidate, the
			// top-scoring move chosen above stands.
			if(fmoves.Count>1){
				List<int> vals = new List<int>();
				foreach(int[] itm in fmoves){
					vals.Add(AIMoves.testValues(itm[0],itm[1]));
				}
				finalMove =new int[]{fmoves[vals.IndexOf(vals.Min())][0],fmoves[vals.IndexOf(vals.Min())][1]};
			}
		}

		print ("aimoves:"+AIMoves.testValues(finalMove[0],finalMove[1]));
		return finalMove;
	}
	/// <summary>
	/// Classifies a colour map: 1 when no tile of colours 1 to 6 is left, 0 when any colour has
	/// only one or two tiles, and 2 otherwise. A map with four blue and two red tiles returns 0
	/// because of red.
	/// </summary>
	public static int conditions(int[] m){
		int b = 0; int r = 0; int g = 0; int y = 0; int i = 0;int j = 0;
		for (int t = 0; t < m.Length; t++) {
			if(m[t]==1){
				b++;
			}
			if(m[t]==2){
				r++;
			}
			if(m[t]==3){
				g++;
			}
			if(m[t]==4){
				y++;
			}
			if(m[t]==5){
				i++;
			}
			if(m[t]==6){
				j++;
			}
		}
		if(b==0&&r==0&&g==0&&y==0&&i==0&&j==0){
			return 1;
		}
		if(r>0&&r<3){
			return 0;
		}
		if(j>0&&j<3){
			return 0;
		}
		if(y>0&&y<3){
			return 0;
		}
		if(g>0&&g<3){
			return 0;
		}
		if(b>0&&b<3){
			return 0;
		}
		if(i>0&&i<3){
			return 0;
		}
		return 2;
	
	}
	/// <summary>
	/// Scores moving the tile at index right, left, down and up into hintDirections[0..3], stores
	/// the scores on the cell and returns them. Each walk runs up to the board edge. Each cell of
	/// another colour adds one penalty, and the first matching run after those cells adds one per
	/// tile. A matching tile directly adjacent gives -999. A target whose cross line already holds
	/// two or more of the colour adds that count. A zero score becomes -999, and the final value is
	/// the score minus the penalties.
	/// </summary>
	public static int[] checkForPriority(int index){

		int maxR= prebuildPaths[index][0];
		int maxL= prebuildPaths[index][1];
		int maxD= prebuildPaths[index][2];
		int maxU= prebuildPaths[index][3];

		int scoreR = 0;
		int scoreL = 0;
		int scoreD = 0;
		int scoreU = 0;

		int[] penalties= new int[4];
		int[] hintDirections= new int[]{-999,-999,-999,-999};

		int[] map = createTestArray();
		int current;
		bool stop = false;
		int val=0;

		if (maxR > 0) {
			stop = false;
			for(int r = 1 ; r < maxR+1; r++){
				current = map[index+r];
				// direct counts same-coloured tiles above and below the target, not the target
				// itself; two or more means the moved tile would complete a vertical line of
				// three.
				int direct= checkConnectionsY(index+r,map[index]);
				val = map [index];
				int[] tempGravity;
				bool gravityStop=false;
				// When the cell below the target is empty the tile would fall. The scan runs down
				// to the first filled cell (landing just above it) or to the bottom row (index
				// above 41), and gravityCheck scores that spot instead.
				if(index+r+7<49){
					print("posible gravity:"+(index+r+7));
					if(map[index+r+7]==0){
						print("gravity");
						for(int i=1;i<prebuildPaths[index+r][2]+1;i++){
							int temp=map[index+r+7*i];
							if(temp!=0){
								// Example: index 3, r = 1 targets cell 4; if cell 11 is empty and
								// cell 18 is filled, the tile lands on 11.
								tempGravity=gravityCheck(index+r+7*i-7,map[index]);
								scoreR=tempGravity[0];
								penalties[0]+=tempGravity[1];
								gravityStop=true;
								break;
							}else{
								if(index+r+7*i>41){
									tempGravity=gravityCheck(index+r+7*i,map[index]);
									scoreR=tempGravity[0];
									penalties[0]+=tempGravity[1];
									gravityStop=true;
									break;
								}
							}
						}
					}
				}

				// A gravity result ends the walk. It replaces scoreR rather than adding to it, and
				// gravityCheck's penalty of 1 joins penalties[0].
				if(gravityStop){break;}
				if(direct>1){scoreR+=direct;break;}
				// A matching tile found after at least one differing cell starts the counted run;
				// each further matching tile adds one, and the next differing tile ends the walk.
				if (current == map [index] && penalties[0]!=0) {
					stop=true;
					scoreR+=1;
					if(direct>1){scoreR+=direct;}
				}
				// A matching tile reached before any penalty means the swap would trade like for
				// like, so the direction is set to -999.
				if (current == map [index] && penalties[0]==0) {
					scoreR=-999;
				}
				if(stop && current != map[index]){
					break;
				}
				if(!stop && current != map[index]){
					if(direct>1){
						stop=true;
						scoreR+=direct;
					}
					penalties[0]=penalties[0]+1;
				}
			}
			// Counts the tiles of this colour left once the run and the moved tile are gone. With
			// 5 blue and scoreR 2, 5-(2+1) = 2; leaving one or two such tiles makes the direction
			// -9999.
			int readingR=0;
			if(val==1){readingR=getBlueCount(map)-(scoreR+1);}
			if(val==2){readingR=getRedCount(map)-(scoreR+1);}
			if(val==3){readingR=getGreenCount(map)-(scoreR+1);}
			if(val==4){readingR=getYellowCount(map)-(scoreR+1);}
			if(val==5){readingR=getIndigoCount(map)-(scoreR+1);}
			if(val==6){readingR=getWhiteCount(map)-(scoreR+1);}
			if(scoreR>0 && readingR>0 && readingR<3){
				scoreR=-9999;
			}
		} else {
			scoreR=-999;
		}
		// A walk that scored nothing is pushed to -999 so that it ranks below any counted run.
		if (scoreR == 0) {
			scoreR=-999;
		}
		// Example: two differing cells followed by three matching ones give 3 - 2 = 1.
		hintDirections [0] = scoreR - penalties[0];


		if (maxL > 0) {
			stop = false;
			for(int r = 1 ; r < maxL+1; r++){
				current = map[index-r];
				int direct=checkConnectionsY(index-r,map[index]);
				val = map [index];
				int[] tempGravity;
				bool gravityStop=false;
				// Unlike the right walk, this walk tries the gravity drop only when the target
				// does not already sit in a vertical line of two.
				if(index-r+7<49 && direct<2){
					print("posible gravity:"+(index-r+7));
					print("con:"+direct+"ind:"+(index-r));
					if(map[index-r+7]==0){
						print("gravity");
						for(int i=1;i<prebuildPaths[index-r][2]+1;i++){
							int temp=map[index-r+7*i];
							if(temp!=0){
								tempGravity=gravityCheck(index-r+7*i-7,map[index]);
								scoreL=tempGravity[0];
								penalties[1]+=tempGravity[1];
								gravityStop=true;
								break;
							}else{
								if(index-r+7*i>41){
									tempGravity=gravityCheck(index-r+7*i,map[index]);
									scoreL=tempGravity[0];
									penalties[1]+=tempGravity[1];
									gravityStop=true;
									break;
								}
							}
						}
					}
				}

				if(gravityStop){break;}
				if(direct>1){scoreL+=direct;break;}
				if (current == map [index] && penalties[1]!=0) {
					stop=true;
					scoreL+=1;
					if(direct>1){scoreL+=direct;}
				}
				if (current == map [index] && penalties[1]==0) {
					scoreL=-999;
				}
				if(stop && current != map[index]){
					break;
				}
				if(!stop && current != map[index]){
					if(direct>1){
						stop=true;
						scoreL+=direct;
					}
					penalties[1]=penalties[1]+1;
				}
			}
			int readingL=0;
			if(val==1){readingL=getBlueCount(map)-(scoreL+1);}
			if(val==2){readingL=getRedCount(map)-(scoreL+1);}
			if(val==3){readingL=getGreenCount(map)-(scoreL+1);}
			if(val==4){readingL=getYellowCount(map)-(scoreL+1);}
			if(val==5){readingL=getIndigoCount(map)-(scoreL+1);}
			if(val==6){readingL=getWhiteCount(map)-(scoreL+1);}
			if(scoreL>0 && readingL>0 && readingL<3){
				scoreL=-9999;
			}
		} else {
			scoreL=-999;
		}
		if (scoreL == 0) {
			scoreL=-999;
		}
		hintDirections [1] = scoreL - penalties[1];


		// Down and up have no gravity step and never end early on direct. Here direct comes from
		// checkConnectionsX and counts matching tiles on both sides of the target in its row.
		if (maxD > 0) {
			stop = false;
			for(int r = 1 ; r < maxD+1; r++){
				current = map[index+r*7];
				val = map [index];
				int direct=checkConnectionsX(index+r*7,map[index]);
				if (current == map [index] && penalties[2]!=0) {
					stop=true;
					scoreD+=1;
					if(direct>1){
						scoreD+=direct;
					}
				}
				if (current == map [index] && penalties[2]==0) {
					scoreD=-999;
				}
				if(stop && current != map[index]){
					break;
				}
				if(!stop && current != map[index]){
					if(direct>1){
						stop=true;
						scoreD+=direct;
					}
					penalties[2]=penalties[2]+1;
				}
			}
			int readingD = 0;
			if(val==1){readingD=getBlueCount(map)-(scoreD+1);}
			if(val==2){readingD=getRedCount(map)-(scoreD+1);}
			if(val==3){readingD=getGreenCount(map)-(scoreD+1);}
			if(val==4){readingD=getYellowCount(map)-(scoreD+1);}
			if(val==5){readingD=getIndigoCount(map)-(scoreD+1);}
			if(val==6){readingD=getWhiteCount(map)-(scoreD+1);}
			if(scoreD>0 && readingD>0 && readingD<3){
				print("reading "+readingD);
				scoreD=-9999;
			}
		} else {
			scoreD=-999;
		}
		if (scoreD == 0) {
			scoreD=-999;
		}
		hintDirections [2] = scoreD- penalties[2];


		if (maxU > 0) {
			stop = false;
			// maxU > 0 guarantees that index-7 is on the board; an empty cell above scores -999
			// without a walk.
			int current2=map[index-7];
			val = map[index];
			if(current2==0){
				scoreU=-999;
			}else{
				for(int r = 1 ; r < maxU+1; r++){
					current = map[index-r*7];
					int direct=checkConnectionsX(index-r*7,map[index]);
					if (current == map [index] && penalties[3]!=0) {
						stop=true;
						scoreU+=1;
						if(direct>1){
							scoreU+=direct;
						}
					}
					if (current == map [index] && penalties[3]==0) {
						scoreU=-999;
					}
					if(stop && current != map[index]){
						break;
					}
					if(!stop && current != map[index]){
						if(direct>1){
							stop=true;
							scoreU+=direct;
						}
						penalties[3]=penalties[3]+1;
					}
				}
				int readingU=0;
				if(val==1){readingU=getBlueCount(map)-(scoreU+1);}
				if(val==2){readingU=getRedCount(map)-(scoreU+1);}
				if(val==3){readingU=getGreenCount(map)-(scoreU+1);}
				if(val==4){readingU=getYellowCount(map)-(scoreU+1);}
				if(val==5){readingU=getIndigoCount(map)-(scoreU+1);}
				if(val==6){readingU=getWhiteCount(map)-(scoreU+1);}
				if(scoreU>0 && readingU>0 && readingU<3){
					scoreU=-9999;
				}
			}
		} else {
			scoreU=-999;
		}
		if (scoreU == 0) {
			scoreU=-999;
		}
		hintDirections [3] = scoreU - penalties[3];





		// findSolution reads this array back from the cell to choose the move direction.
		staticvars.clickableObjects[index].hintDirection=hintDirections;
		return hintDirections;
	}
	/// <summary>
	/// Counts tiles equal to valueToTest in the unbroken runs right and left of index, excluding
	/// index itself; two matches on the left and one on the right give 3.
	/// </summary>
	public static int checkConnectionsX(int index,int valueToTest){
		int maxR= prebuildPaths[index][0];
		int maxL= prebuildPaths[index][1];
		
		int scoreR = 0;
		int scoreL = 0;
		
		
		
		int[] map = createTestArray();
		int current;
		
		
		if (maxR > 0) {
			
			for(int r = 1 ; r < maxR+1; r++){
				current = map[index+r];
				if(current==valueToTest){
					scoreR=scoreR+1;
				}else{
					break;
				}
				
			}
			
			
		} 
		if (maxL > 0) {
			
			for(int r = 1 ; r < maxL+1; r++){
				current = map[index -r];
				if(current == valueToTest){
					scoreL=scoreL+1;
				}else{
					break;
				}
			}
			
			
		} 
		return scoreR+scoreL;
	}
	/// <summary>
	/// Same count along the column, first below index and then above it.
	/// </summary>
	public static int checkConnectionsY(int index,int valueToTest){
		int maxD= prebuildPaths[index][2];
		int maxU= prebuildPaths[index][3];
		
		int scoreD= 0;
		int scoreU = 0;
		
		int[] map = createTestArray();
		int current;
		
		
		
		if (maxD > 0) {
			for(int r = 1 ; r < maxD+1; r++){
				current = map[index+r*7];
				if (current == valueToTest) {
					scoreD=scoreD+1;
				}else{
					break;
				}
			}
		} 
		if (maxU > 0) {
			for(int r = 1 ; r < maxU+1; r++){
				current = map[index-r*7];
				if (current == valueToTest) {
					scoreU=scoreU+1;
				}else{
					break;
				}
			}
		} 
		print("cy"+(scoreD+scoreU));
		return scoreD+scoreU;
	}
	/// <summary>
	/// Scores a tile of valueToTest landing at index from its sideways run and the run below it;
	/// cells above are not checked. Returns {score, 1}, and callers add the 1 to their penalty. A
	/// cross with at least two tiles sideways and two below counts all of them. Otherwise the
	/// larger line counts if it has at least two tiles, and any choice that getReading flags as
	/// leaving one or two of the colour is rejected.
	/// </summary>
	public static int[] gravityCheck(int index,int valueToTest){
		
		int maxR= prebuildPaths[index][0];
		int maxL= prebuildPaths[index][1];
		
		int scoreR = 0;
		int scoreL = 0;
		int current = index;
		
		
		int[] map = createTestArray();
		
		if (maxR > 0) {
			
			for(int r = 1 ; r < maxR+1; r++){
				current = map[index +r];
				if(current == valueToTest){
					scoreR=scoreR+1;
				}else{
					break;
				}
			}
			
			
		} 
		if (maxL > 0) {
			for(int r = 1 ; r < maxL+1; r++){
				current = map[index -r];
				if(current == valueToTest){
					scoreL=scoreL+1;
				}else{
					break;
				}
			}
		}
		int maxD= prebuildPaths[index][2];
	
		int scoreD= 0;
	

		
		
		if (maxD > 0) {
			for(int r = 1 ; r < maxD+1; r++){
				current = map[index+r*7];
				if (current == valueToTest) {
					scoreD=scoreD+1;
				}else{
					break;
				}
			}
		} 
		if (scoreL + scoreR > 1 && scoreD > 1 && !getReading(valueToTest,scoreL+scoreR+scoreD,map)) {
			print("ft");
			return new int[]{scoreL + scoreR + scoreD,1};
				
		}else if (scoreL + scoreR >= scoreD&& !getReading(valueToTest,scoreL+scoreR,map)) {
			print("st");
			if(scoreL + scoreR > 1){
				return new int[]{scoreL + scoreR,1};
			}
		}else if(scoreL + scoreR < scoreD && !getReading(valueToTest,scoreD,map) && scoreD>1) {
			print("tt");
			return new int[]{scoreD,1};
		}
		print ("nt");
		return new int[]{-9999,1};
	}
	/// <summary>
	/// Picks a random filled cell, then draws directions until one stays on the board and leads to
	/// a different texture. Returns flags {right, left, down, up} with exactly one set, followed by
	/// the cell at element 4. All draws use the shared staticvars.d generator.
	/// </summary>
	public static int[] randomMove(){
		System.Random ran=staticvars.d;
		int r = ran.Next (49);
		print ("Starting Random");
		while (true) {
			if(staticvars.clickableObjects[r].getTextureName()!="empty"){
				break;
			}else{
				r=ran.Next(49);
			}
		}
		// This first draw is replaced at the top of the loop before it is used.
		int dir=ran.Next (4);
		while(true){
			dir=ran.Next(4);
			// A neighbour with the same texture is rejected, since swapping it changes nothing.
			// Off-grid directions are rejected through prebuildPaths before the neighbour is read,
			// and up also needs a non-empty cell above.
			if(prebuildPaths[r][dir]==0){continue;}
			bool same = false;
			if(dir==0&&staticvars.clickableObjects[r].getTextureName()==staticvars.clickableObjects[r+1].getTextureName()){
				same=true;
			}else if(dir==1&&staticvars.clickableObjects[r].getTextureName()==staticvars.clickableObjects[r-1].getTextureName()){
				same=true;
			}else if(dir==2&&staticvars.clickableObjects[r].getTextureName()==staticvars.clickableObjects[r+7].getTextureName()){
				same=true;
			}else if(dir==3&&staticvars.clickableObjects[r].getTextureName()==staticvars.clickableObjects[r-7].getTextureName()){
				same=true;
			}

			if(!same){
				if(dir==3&&prebuildPaths[r][dir]!=0&&staticvars.clickableObjects[r-7].getTextureName()!="empty"){
					break;
				}else if(prebuildPaths[r][dir]!=0 && dir!=3){
					break;
				}
			}
		}
		print ("r is:"+r);
		if (dir == 0) {
			return new int[]{1,0,0,0,r};
		}else if(dir==1){
			return new int[]{0,1,0,0,r};
		}else if(dir==2){
			return new int[]{0,0,1,0,r};
		}else if(dir==3){
			return new int[]{0,0,0,1,r};
		}
		print ("random f");
		return new int[]{0,0,0,0,r};
	}
	/// <summary>
	/// Counts cells equal to 2; the methods below do the same for the values 1, 3, 4, 5 and 6.
	/// </summary>
	public static int getRedCount(int[] m){
		int redCount = 0; 
		for (int t = 0; t < m.Length; t++) {
			if(m[t]==2){
				redCount++;
			}
		}
		return redCount;
	}
	public static int getBlueCount(int[] m){
		int blueCount = 0; 
		for (int t = 0; t < m.Length; t++) {
			if(m[t]==1){
				blueCount++;
			}
		}
		return blueCount;
	}
	public static int getGreenCount(int[] m){
		int greenCount = 0; 
		for (int t = 0; t < m.Length; t++) {
			if(m[t]==3){
				greenCount++;
			}
		}
		return greenCount;
	}
	public static int getYellowCount(int[] m){
		int yellowCount = 0;
		for (int t = 0; t < m.Length; t++) {
			if(m[t]==4){
				yellowCount++;
			}
		}
		return yellowCount;
	}
	public static int getIndigoCount(int[] m){
		int indigoCount = 0;
		for (int t = 0; t < m.Length; t++) {
			if(m[t]==5){
				indigoCount++;
			}
		}
		return indigoCount;
	}
	public static int getWhiteCount(int[] m){
		int whiteCount = 0;
			for (int t = 0; t < m.Length; t++) {
			if(m[t]==6){
				whiteCount++;
			}
		}
		return whiteCount;
	}
	/// <summary>
	/// True when removing count tiles plus the moved one would leave exactly one or two of color; 6
	/// tiles with count 3 give 6-4 = 2, which is true. A colour outside 1..6 leaves countAfter at 0
	/// and returns false.
	/// </summary>
	public static bool getReading(int color,int count, int[] map){
		int countAfter=0;
		if(color==1){countAfter = getBlueCount(map)-(count+1);}
		if(color==2){countAfter = getRedCount(map)-(count+1);}
		if(color==3){countAfter = getGreenCount(map)-(count+1);}
		if(color==4){countAfter = getYellowCount(map)-(count+1);}
		if(color==5){countAfter = getIndigoCount(map)-(count+1);}
		if(color==6){countAfter = getWhiteCount(map)-(count+1);}
		if(count>0 && countAfter>0 && countAfter<3){
			return true;
		}
		return false;
	}
}
