/*
 * Builds a level from a text asset under Resources/levels: the 49-cell map and the move count are
 * parsed, and cells 1–6 are tallied per colour. Those tallies give the muzzy count, the colour
 * count and a sorting priority.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
public class Level {
	public static List<Level> levelList = new List<Level>();
	public static List<int> levelIndexes = new List<int>();

	public int index;
	public int moves;
	public int[] map;
	public int muzzyCount;
	public int colorCount;
	public int priority;
	private string levelName;
	public int blue;
	public int red;
	public int green;
	public int yellow;
	public int indigo;
	public int white;
	
	public Level(int index, string levelName){
		this.index = index;
		map = loadFromResolurce (levelName);
		calculate();
		muzzyCount = getMuzzyCount ();
		colorCount = getColorCount ();
		setPriotiry();

		if (colorCount == 6 && muzzyCount == 21 && moves == 3)
			MonoBehaviour.print ("load level:" + levelName);
	}
	public void setPriotiry(){
		// Uses integer division, so 6 colours, 21 muzzies and 3 moves give 6+10+0=16.
		this.priority = colorCount+muzzyCount/2+moves/5;
	}
	
	public void calculate(){
		// Cell values outside 1–6 are not counted, so they act as empty cells.
		for(int i=0;i<49;i++){
			int num = map[i];
			if(num==1){
				blue++;
			}
			if(num==2){
				red++;
			}
			if(num==3){
				green++;
			}
			if(num==4){
				yellow++;
			}
			if(num==5){
				indigo++;
			}
			if(num==6){
				white++;
			}
		}
	}
 	public int getMuzzyCount(){
		return blue+red+green+yellow+indigo+white;
	}
	public int getColorCount(){
		int count =0;
		if(blue>0)
			count++;
		if(red>0)
			count++;
		if(green>0)
			count++;
		if(yellow>0)
			count++;
		if(indigo>0)
			count++;
		if(white>0)
			count++;
		return count;
	}
	public int[] loadFromResolurce(string file){
		TextAsset level = (TextAsset)Resources.Load("levels/"+file);
		levelName = file;
		return loadLevel(level.text);
	}
	private int[] loadLevel(string levelText){
		int[] level = new int[49];
		int index = 0;
		string parse = "none";
		StringReader reader = new StringReader(levelText);
		// A header line only switches the mode and is then skipped. In Level mode, data lines fill
		// the map in reading order, and a 50th value throws IndexOutOfRangeException. In Moves
		// mode every line is parsed, so the last one sets moves.
		while(true){
			string line = reader.ReadLine();
			if(line==null)break;
			if(line.Contains ("Ime Nivoa")){
				parse = "Level";
				continue;
			}
			else if(line.Contains ("Moves")){
				parse = "Moves";
				continue;
			}
			if(parse=="Level"){
				string[] stringList = line.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
				foreach(string s in stringList){
					level[index]=int.Parse(s);
					index++;
				}
			}
			if(parse=="Moves"){
				moves = int.Parse(line);
			}
		}
		return level;
	}
}
