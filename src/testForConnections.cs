/*
 * Finds straight lines of three or more same-coloured cells on the 7 by 7 board and breaks them.
 * FindConnections copies each cell's colour index into map and runs testColor for each colour from
 * 1 to 6 that appears. It passes each result to brakeObjects, which spawns a Box with a particle
 * effect, resets the cells' textures and, in arcade mode, can show a score popup. In arcade mode
 * the summed score is then added to the gameplay score. map is read once before any cell is reset,
 * and different colours never share cells, so resetting one colour does not change another's
 * result.
 */
using UnityEngine;
using System.Collections.Generic;

public class testForConnections
{
	
	/// <summary>
	/// Colour index per cell, with index = column + 7 * row; rebuilt on every FindConnections call.
	/// </summary>
	public static int[] map;

	static Vector3 particlePos = new Vector3(0f, 0f, 0f);
	
	public static void FindConnections()
	{
		
		map = new int[7 * 7];
		
		int tmp_count1 = 0;
		int tmp_count2 = 0;
		int tmp_count3 = 0;
		int tmp_count4 = 0;
		int tmp_count5 = 0;
		int tmp_count6 = 0;
		
		for(int i = 0; i < 49; i++) 
		{
			
			int t_index = staticvars.clickableObjects[i].tIndex;
			map[i] = t_index;
			
			// Indices outside 1 to 6 are not counted and never tested.
			switch(t_index)
			{
				case 1: tmp_count1++; break;
				case 2: tmp_count2++; break;
				case 3: tmp_count3++; break;
				case 4: tmp_count4++; break;
				case 5: tmp_count5++; break;
				case 6: tmp_count6++; break;
			}
		}
		
		List<int> toBrake1 = new List<int>();
		List<int> toBrake2 = new List<int>();
		List<int> toBrake3 = new List<int>();
		List<int> toBrake4 = new List<int>();
		List<int> toBrake5 = new List<int>();
		List<int> toBrake6 = new List<int>();
		
		if(tmp_count1 > 0) {toBrake1 = testColor(1,map); brakeObjects(toBrake1);}
		if(tmp_count2 > 0) {toBrake2 = testColor(2,map); brakeObjects(toBrake2);}
		if(tmp_count3 > 0) {toBrake3 = testColor(3,map); brakeObjects(toBrake3);}
		if(tmp_count4 > 0) {toBrake4 = testColor(4,map); brakeObjects(toBrake4);}
		if(tmp_count5 > 0) {toBrake5 = testColor(5,map); brakeObjects(toBrake5);}
		if(tmp_count6 > 0) {toBrake6 = testColor(6,map); brakeObjects(toBrake6);}
		
		
		
		if(staticvars.gameMode == "arcade")
		{
			
			// Each colour scores the square of its broken cell count. Example: 3 cells of colour 1
			// and 4 of colour 2 give 9 + 16 = 25, and two colours trigger the bonus with 2.
			int colorsTrigger = 0;
			int score = 0;
			score += toBrake1.Count*toBrake1.Count;
			if(toBrake1.Count > 0) colorsTrigger++;
			score += toBrake2.Count*toBrake2.Count;
			if(toBrake2.Count > 0) colorsTrigger++;
			score += toBrake3.Count*toBrake3.Count;
			if(toBrake3.Count > 0) colorsTrigger++;
			score += toBrake4.Count*toBrake4.Count;
			if(toBrake4.Count > 0) colorsTrigger++;
			score += toBrake5.Count*toBrake5.Count;
			if(toBrake5.Count > 0) colorsTrigger++;
			score += toBrake6.Count*toBrake6.Count;
			if(toBrake6.Count > 0) colorsTrigger++;
			
			if(score > 0)
			{
				
				if(colorsTrigger > 1)
				{
					BonusManager.playAnimations(colorsTrigger);
				}
				
				// The empty catch means a failure while updating the score or its display does not
				// stop the method.
				try
				{
					gameplay.gameplayScore += score;
					gameplay.timer.setText(gameplay.gameplayScore.ToString());
				}
				catch{}
				
			}
			
		}
		
	}
	
	static void brakeObjects(List<int> list)
	{
		int counter = 0;
		foreach(int i in list)
		{
			
			counter++;
			
			// The effect box is placed at the mirrored x of the cell.
			Box box = new Box(-staticvars.clickableObjects[i].o.transform.position[0],staticvars.clickableObjects[i].o.transform.position[1],1);
			box.setTexture(staticvars.clickableObjects[i].tIndex);
			box.activateParticle();
			
			// particlePos takes the first cell's position and then the second's, so for a list of
			// two or more it ends at the second cell.
			if(counter < 3)
			{
				particlePos = new Vector3(staticvars.clickableObjects[i].o.transform.position[0],staticvars.clickableObjects[i].o.transform.position[1],1);
			}
			
			// map is not updated here, so the remaining colours in this FindConnections pass still
			// see the old values.
			staticvars.clickableObjects[i].setTexture(0);
			
			// The break sound restarts for each cell in the list.
			gameplay.audioSource.clip = gameplay.brakeSound;
			gameplay.audioSource.Play();
		}
		
		// testColor only returns runs of three or more, so any non-empty list passes the count
		// check. The popup shows the same count squared that FindConnections adds to the score;
		// for example, 4 cells show 16.
		if(list.Count > 2 && staticvars.gameMode == "arcade" && staticvars.tutorialPlayed())
		{
			
			particlePos[2] = -600f;
			
			
			NumberText txt = new NumberText(particlePos);
			txt.setScale(  new Vector3(32*staticvars.scaleFactorX,  32*staticvars.scaleFactorX,  1f));
			staticvars.textsList.Add(txt);
			txt.setText((list.Count*list.Count).ToString());
			
			
		}
		
	}
	
	/// <summary>
	/// Returns the cells of this colour that lie in column or row runs of three or more, column
	/// cells first, each cell only once. A cell in both a column and a row run, as in an L or T
	/// shape, is listed once. Example: runs 0, 7, 14 and 0, 1, 2 give 0, 7, 14, 1, 2, which is five
	/// cells scoring 25.
	/// </summary>
	static List<int> testColor(int color, int[] map)
	{
		
		List<int> adjacentObjects = new List<int>();
		List<int> adjacentObjects2 = new List<int>();
		List<int> allConnectedObjects = new List<int>();
		
		// top holds the first cell of each column, left the first cell of each row.
		int[] top = new int[] {0,1,2,3,4,5,6};
		int[] left = new int[] {0,7,14,21,28,35,42};
		
		bool triggered = false;
		
		foreach(int i in top) 
		{
			
			List<int> tmp_adjacentObjects = new List<int>();
			List<int> tmp_adjacentObjects2 = new List<int>();
			
			triggered = false;
			
			// Each column is scanned from the top and from the bottom. The top scan drops a run
			// shorter than three and goes on, as the row scan does; each scan keeps the first run
			// it then has and stops at its end.
			for(int r = 0; r < 7; r++)
			{
				
				int id = i+(r*7);
				
				if(map[id] == color) 
				{
					tmp_adjacentObjects.Add(id);
					triggered = true;
					if(r < 6 && map[id+7] != color && tmp_adjacentObjects.Count < 3)
					{
						tmp_adjacentObjects.Clear();
						triggered = false;
					}
				}
				if(triggered == true && map[id] != color) break;
				
			}
			
			triggered = false;
			
			// Seven cells hold at most two runs of three or more, and when there are two the
			// second is the last run. So the top scan and this bottom scan together find every
			// such run in a column.
			for(int r = 0; r < 7; r++) 
			{
				
				int id = i+((6-r)*7);
				
				if(map[id] == color) 
				{
					tmp_adjacentObjects2.Add(id);
					triggered = true;
				}
				if(triggered == true && map[id] != color) break;
				
			}
			
			
			// A run ending on the last cell skips the in-loop length check, so a short run is
			// dropped here instead.
			if(tmp_adjacentObjects.Count < 3) tmp_adjacentObjects.Clear();
			else 
			{
				foreach(int j in tmp_adjacentObjects) if(!adjacentObjects.Contains(j)) adjacentObjects.Add(j);
			}
			
			if(tmp_adjacentObjects2.Count < 3) tmp_adjacentObjects2.Clear();
			else 
			{
				foreach(int j in tmp_adjacentObjects2) if(!adjacentObjects.Contains(j)) adjacentObjects.Add(j);
			}
			
		}
		
		
		foreach(int i in left)
		{
			
			List<int> tmp_adjacentObjects3 = new List<int>();
			List<int> tmp_adjacentObjects4 = new List<int>();
			
			triggered = false;
			
			// The same pair of scans as for columns, stepping by 1 along a row instead of by 7.
			for(int r = 0; r < 7; r++)
			{
				
				int id = i+r;
				
				if(map[id] == color) 
				{
					tmp_adjacentObjects3.Add(id);
					triggered = true;
					if(r < 6)//horizontal pair counting
					{
						if(map[id+1] != color && tmp_adjacentObjects3.Count < 3)
						{
							tmp_adjacentObjects3.Clear();
							triggered = false;
						}
					}
				}
				if(triggered == true && map[id] != color) break;
				
			}
			
			triggered = false;
			
			for(int r = 0; r < 7; r++) 
			{
				
				int id = i+(6-r);
				
				if(map[id] == color) 
				{
					tmp_adjacentObjects4.Add(id);
					triggered = true;
				}
				if(triggered == true && map[id] != color) break;
				
			}
			
			
			if(tmp_adjacentObjects3.Count < 3) tmp_adjacentObjects3.Clear();
			else 
			{
				foreach(int j in tmp_adjacentObjects3) if(!adjacentObjects2.Contains(j)) adjacentObjects2.Add(j);
			}
			
			if(tmp_adjacentObjects4.Count < 3) tmp_adjacentObjects4.Clear();
			else 
			{
				foreach(int j in tmp_adjacentObjects4) if(!adjacentObjects2.Contains(j)) adjacentObjects2.Add(j);
			}
			
			
		}
		
		allConnectedObjects.AddRange(adjacentObjects);
		// Adds the row cells to the column cells, skipping any cell already present.
		foreach(int i in adjacentObjects2) if(!allConnectedObjects.Contains(i)) allConnectedObjects.Add(i);
		return allConnectedObjects;
		
	}
	
	
}
