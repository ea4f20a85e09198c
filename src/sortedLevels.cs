/*
 * Holds the game's fixed level data in two static arrays: an ordered list of level names and a
 * jagged table of move strings for each level. No methods are defined, and static field
 * initializers build both arrays once, before the class is first used. Other code reads them by
 * index. The trailing comments on the hint rows tag each row with the name at the same position in
 * levelNames, so a position found in one array is used to read the other.
 */
using UnityEngine;

/// <summary>
/// It derives from MonoBehaviour but declares no methods and no instance fields, so attaching it to
/// a GameObject adds no behaviour, and its data is read through the type name, as in
/// sortedLevels.levelNames. Unity does not serialize static fields, so these arrays never appear in
/// the Inspector and can only be edited here in source. The fields are public and not readonly, so
/// any caller can replace an array or overwrite an element, and every reader sees that change for
/// the rest of the run.
/// </summary>
public class sortedLevels : MonoBehaviour {
	
	/// <summary>
	/// Sequence of levels, written as "number-suffix" strings, where the position in the array
	/// matters rather than either number. Index 0 is "1-1", index 1 is "3-1", index 3 is "15-1",
	/// and "22-1" sits after the "-4" group, so sorting by either number would not reproduce this
	/// order. System.Array.IndexOf finds a level's position by scanning from the start and returns
	/// the first match, or -1 when the name is absent; for example, IndexOf(levelNames, "7-1")
	/// gives 4. That index then selects the matching row of hints.
	/// </summary>
	public static string[] levelNames = {
		"1-1","3-1","4-1","15-1","7-1", 
		"13-1","5-1","14-1","17-1","18-1",
		"19-1","16-1","12-1","6-1","8-1",
		"20-1","10-1","9-1","21-1","11-1",
		"1-2","7-2","40-2","151-2","30-2",
		"41-2","44-2","49-2","163-2","5-2",
		"31-2","47-2","107-2","116-2","150-2",
		"190-2","153-2","12-2","21-2","22-2",
		"23-2","32-2","33-2","34-2","50-2",
		"65-2","66-2","78-2","79-2","120-2","121-2",
		"155-2","156-2","193-2","194-2","76-2",
		"2-2","3-2","4-2","6-2","42-2",
		"46-2","51-2","52-2","53-2","115-2",
		"152-2","189-2","164-2","25-2","29-2",
		"74-2","75-2","106-2","110-2","172-2",
		"17-2","27-2","45-2","187-2","191-2",
		"201-2","24-2","36-2","37-2","38-2",
		"54-2","55-2","59-2","67-2","80-2",
		"84-2","85-2","98-2","103-2","114-2","122-2",
		"123-2","125-2","137-2","138-2","141-2","146-2",
		"147-2","148-2","154-2","157-2","158-2","160-2","178-2",
		"179-2","180-2","182-2","183-2","188-2","195-2","196-2",
		"16-2","58-2","61-2","63-2","64-2","68-2",
		"69-2","70-2","71-2","83-2","102-2","124-2",
		"139-2","159-2","175-2","181-2","197-2","199-2",
		"35-2","81-2","82-2","126-2","144-2","145-2",
		"185-2","186-2","9-2","11-2","43-2","72-2",
		"86-2","104-2","105-2","108-2","109-2","117-2","168-2",
		"171-2","18-2","56-2","62-2","95-2",
		"111-2","112-2","113-2","128-2","133-2","170-2",
		"10-2","174-2","26-2","28-2","57-2","73-2",
		"77-2","87-2","92-2","96-2","97-2","99-2",
		"119-2","129-2","142-2","143-2","149-2","177-2",
		"184-2","192-2","91-2","48-2","14-2","39-2",
		"127-2","161-2","198-2","90-2","93-2","134-2",
		"135-2","136-2","165-2","173-2","20-2",
		"89-2","132-2","167-2","13-2","19-2",
		"60-2","100-2","118-2","131-2","94-2","101-2",
		"140-2", "88-2","162-2","169-2","8-2","15-2",
		"176-2","166-2","130-2","2-3","129-3","149-3","166-3","128-3","16-3",
		"17-3","18-3","19-3","136-3","54-3","60-3","80-3",
		"15-3","21-3","39-3","57-3","84-3","86-3","107-3",
		"118-3","120-3","150-3","126-3","23-3","26-3","56-3",
		"78-3","20-3","22-3","25-3","33-3","43-3","44-3",
		"48-3","49-3","50-3","52-3","81-3","82-3","83-3","98-3",
		"101-3","112-3","116-3","123-3","125-3","135-3","137-3",
		"139-3","171-3","173-3","141-3","158-3",
		"45-3","46-3","47-3","74-3","79-3","100-3",
		"117-3","151-3","155-3","175-3","24-3","88-3",
		"94-3","157-3","178-3","179-3","1-3","62-3",
		"41-3","51-3","55-3","106-3","108-3","153-3",
		"180-3","5-3","9-3","11-3","14-3","27-3","31-3",
		"32-3","34-3","37-3","40-3","53-3",
		"63-3","66-3","67-3","68-3","69-3","71-3","73-3",
		"87-3","99-3","102-3","103-3","104-3",
		"105-3","132-3","133-3","134-3","138-3","140-3",
		"144-3","152-3","159-3","167-3","168-3","169-3",
		"170-3","172-3","174-3","177-3","58-3",
		"75-3","113-3","115-3","147-3","148-3",
		"181-3","7-3","85-3","176-3",
		"42-3","59-3","89-3","90-3","91-3","121-3",
		"124-3","154-3","160-3","164-3",
		"4-3","6-3","8-3","10-3","12-3","13-3","28-3",
		"29-3","30-3","35-3","36-3","38-3","64-3",
		"65-3","72-3","76-3","77-3","97-3","109-3","110-3",
		"119-3","127-3","131-3","142-3","143-3","146-3","161-3",
		"162-3","163-3","165-3","61-3","111-3",
		"114-3","145-3","122-3","3-3","130-3","156-3","93-3","95-3","96-3","92-3",
		"8-4","13-4","7-4","21-4",
		"4-4","11-4","20-4",
		"15-4","2-4",
		"3-4","5-4","6-4","9-4","10-4","12-4","1-4","16-4","17-4","18-4","19-4","22-1",
		"202-2","203-2","204-2","205-2","206-2","207-2",
		"208-2","209-2","210-2","211-2","212-2",
		"213-2","214-2","215-2","216-2","182-3",
		"183-3","184-3","185-3","186-3","187-3",
		"188-3","189-3","190-3","191-3","22-4","23-4",
		"217-2","218-2","219-2","220-2","221-2","222-2","223-2","224-2","225-2",
		"226-2","227-2","228-2","229-2","230-2","231-2",
		"232-2","233-2","234-2","192-3","193-3",
		"194-3","195-3","196-3","197-3","198-3",
		"199-3","200-3","201-3","235-2","236-2",
		"237-2","238-2","239-2","240-2","241-2",
		"242-2","243-2","244-2","245-2","246-2","247-2","248-2","202-3",
		"203-3","204-3","205-3","206-3","207-3",
		"208-3","209-3","210-3","211-3","212-3",
		"213-3","214-3","215-3"
	};
	
	/// <summary>
	/// Jagged table of hint moves in which row i goes with levelNames[i], as the row tags show: row
	/// 0 is tagged 1-1 and row 1 is tagged 3-1, matching the first two names, and the untagged row
	/// just before the 7-2 row lines up with "1-2". Each move is written as two letter-digit
	/// coordinates, such as "C5C4". Rows differ in length (one string for 1-1, two for 7-2, three
	/// for 2-3, four for 8-4), so check hints[i].Length before reading move k. Many last entries
	/// end in a space, as in "A6A5 ", which makes them five characters long.
	/// </summary>
	public static string[][] hints = new string[][]{
		new string[]{"C5C4"},//1-1
		new string[]{"C4C5"},//3-1
		new string[]{"C5C6"},//4-1
		new string[]{"B5B6"},//15-1
		new string[]{"A5A6"},//7-1
		new string[]{"B6A6"},//13-1
		new string[]{"A4B4"},//5-1
		new string[]{"C6C7"},//14-1
		new string[]{"B6A6"},//17-1
		new string[]{"D2D1"},//18-1
		new string[]{"B3A3"},//19-1
		new string[]{"C4B4"},//16-1
		new string[]{"D4C4"},//12-1
		new string[]{"C6C7"},//6-1
		new string[]{"A1A2"},//8-1
		new string[]{"A2A1"},//20-1
		new string[]{"E6E7"},//10-1
		new string[]{"A5A4"},//9-1
		new string[]{"B3B2"},//21-1
		new string[]{"B4A4"},//11-1
		
		
		new string[]{"A2A3","A6A5 "},
		new string[]{"A6A7","B3B4 "},//7-2
		new string[]{"C4C3","D4D5 "},//40-2-1-4
		new string[]{"A3A4","A4A5 "},//151-2
		new string[]{"A2A3","A3A4 "},//30-2
		new string[]{"D4D5","C4C5 "},//41-2
		new string[]{"C3C2","C4C3 "},//44-2
		new string[]{"D4D5","C4C3 "},//49-2
		new string[]{"C2C3","C5C4 "},//163-2
		new string[]{"A4B4","A4B4 "},//5-2
		new string[]{"C6B6","A5B5 "},//31-2
		new string[]{"B5A5","B4B5 "},//47-2
		new string[]{"B3A3","B4B5 "},//107-2
		new string[]{"E4E3","E3E2 "},//116-2
		new string[]{"B4B3","A5A4 "},//150-2
		new string[]{"B3B4","A5A4 "},//190-2
		new string[]{"B3B2","B4A4 "},//153-2
		new string[]{"B4B5","E3E2 "},//12-2
		new string[]{"E2E1","A4A5"},//21-2
		new string[]{"A3A2","A5A6 "},//22-2
		new string[]{"A6A7","A5B5 "},//23-2
		new string[]{"G5G6","F6F7 "},//32-2
		new string[]{"C5C6","B6A6 "},//33-2
		new string[]{"F3F2","C2C1 "},//34-2
		new string[]{"F3F2","C5C6 "},//50-2
		new string[]{"A3A2","A3A4 "},//65-2
		new string[]{"C6C5","A4A5 "},//66-2
		new string[]{"C3B3","B3A3 "},//78-2
		new string[]{"B5B4","A6A5 "},//79-2
		new string[]{"C4C5","B3A3 "},//120-2
		new string[]{"C3B3","A3A4 "},//121-2
		new string[]{"F3F4","B2A2 "},//155-2
		new string[]{"E3D3","D3C3 "},//156-2
		new string[]{"A2A3","A3A4 "},//193-2
		new string[]{"A3A4","A2A3 "},//194-2
		new string[]{"D3D2","B2A2 "},//76-2
		new string[]{"C3C4","C4C5 "},//2-2
		new string[]{"B5B4","B5A5 "},//3-2
		new string[]{"A4A5","A5A6 "},//4-2
		new string[]{"B3B4","B4A4 "},//6-2
		new string[]{"B4B5","C6C7 "},//42-2
		new string[]{"B4B3","A4A3 "},//46-2
		new string[]{"B3B4","B4B5 "},//51-2
		new string[]{"B4B5","B4B3 "},//52-2
		new string[]{"A4A3","B4B5 "},//53-2
		new string[]{"C4C3","C3C2 "},//115-2
		new string[]{"A3A2","A3A4 "},//152-2
		new string[]{"C6C5","B5A5 "},//189-2
		new string[]{"C4C3","B3A3 "},//164-2
		new string[]{"E4E3","B4A4 "},//25-2
		new string[]{"B6B5","A3B3 "},//29-2
		new string[]{"C4C3","C3C2"},//74-2
		new string[]{"C4B4","C4C3 "},//75-2
		new string[]{"B4B5","B4B5 "},//106-2
		new string[]{"B4A4","B5A5 "},//110-2
		new string[]{"C3C2","C5C6 "},//172-2
		new string[]{"E4D4","A5A6 "},//17-2
		new string[]{"A4A3","C5C6 "},//27-2
		new string[]{"C5C4","C4C3 "},//45-2
		new string[]{"C4C3","C6C7 "},//187-2
		new string[]{"E5D5","C5C6 "},//191-2
		new string[]{"D5D4","D4D3 "},//201-2
		new string[]{"C5C6","B3A3 "},//24-2
		new string[]{"D2D1","A1A2 "},//36-2
		new string[]{"C4C3","E6D6 "},//37-2
		new string[]{"C5C4","A4B4 "},//38-2
		new string[]{"B4B3","B3B2 "},//54-2
		new string[]{"D4D3","B6A6 "},//55-2
		new string[]{"G3G2","D3C3 "},//59-2
		new string[]{"C5C4","A3A2 "},//67-2
		new string[]{"C6C5","B4A4 "},//80-2
		new string[]{"D6C6","B6A6 "},//84-2
		new string[]{"C4C5","A5A4 "},//85-2
		new string[]{"F5F4","A6A7 "},//98-2
		new string[]{"F4F5","D5D6"},//103-2
		new string[]{"B6B5","A3B3 "},//114-2
		new string[]{"B6C6","B4A4 "},//122-2
		new string[]{"D5C5","A6A7 "},//123-2
		new string[]{"D4D5","A6A7 "},//125-2
		new string[]{"B5B6","A3A2 "},//137-2
		new string[]{"C3C2","A3B3 "},//138-2
		new string[]{"C4B4","B4A4 "},//141-2
		new string[]{"C5C6","B4B5 "},//146-2
		new string[]{"B4A4","A5A6 "},//147-2
		new string[]{"A2A1","A4B4 "},//148-2
		new string[]{"D5D6","A6A5 "},//154-2
		new string[]{"E3E2","D2D1 "},//157-2
		new string[]{"A4A3","A3A2 "},//158-2
		new string[]{"D6D5","A6A5 "},//160-2
		new string[]{"E4E3","D2D1 "},//178-2
		new string[]{"A5A6","A4B4 "},//179-2
		new string[]{"C2C3","B3A3 "},//180-2
		new string[]{"A2B2","C5C6 "},//182-2
		new string[]{"B5A5","B3B4 "},//183-2
		new string[]{"C4C3","C3C2 "},//188-2
		new string[]{"G4G5","C3C2 "},//195-2
		new string[]{"B2B3","A2A3 "},//196-2
		new string[]{"B4C4","A2A3 "},//16-2
		new string[]{"B7A7","A4A3 "},//58-2
		new string[]{"B5B6","B2A2 "},//61-2
		new string[]{"B5A5","D7D6 "},//63-2
		new string[]{"B4B3","B5B6 "},//64-2
		new string[]{"D3D4","B7A7 "},//68-2
		new string[]{"G4G5","B4A4 "},//69-2
		new string[]{"A7A6","B3A3 "},//70-2
		new string[]{"E5E6","A2A3 "},//71-2
		new string[]{"G5G6","B6A6 "},//83-2
		new string[]{"B3A3","A3A4 "},//102-2
		new string[]{"C6C5","A6A7 "},//124-2
		new string[]{"C5C4","A5A6 "},//139-2
		new string[]{"C5C4","B3A3 "},//159-2
		new string[]{"A2B2","A4A3 "},//175-2
		new string[]{"A3A4","C5C6 "},//181-2
		new string[]{"A4A3","A3A2 "},//197-2
		new string[]{"C2B2","B3A3 "},//199-2
		new string[]{"G4F4","A5A4 "},//35-2
		new string[]{"E5D5","A6A7 "},//81-2
		new string[]{"A4A5","A3A4"},//82-2
		new string[]{"C5C6","A2A3 "},//126-2
		new string[]{"B7A7","A4A3 "},//144-2
		new string[]{"F4F5","A3A4 "},//145-2
		new string[]{"D4D5","B4A4 "},//185-2
		new string[]{"D5D6","B4A4 "},//186-2
		new string[]{"C3C4","C4C5 "},//9-2
		new string[]{"A3A2","B4A4 "},//11-2
		new string[]{"B4B3","A3A2 "},//43-2
		new string[]{"D3D4","D4D5 "},//72-2
		new string[]{"D5D6","B6A6 "},//86-2
		new string[]{"D5D4","E5E6 "},//104-2
		new string[]{"B5A5","A4A5 "},//105-2
		new string[]{"C5C6","C6C7 "},//108-2
		new string[]{"B3B2","B3A3 "},//109-2
		new string[]{"D5D4","B4A4 "},//117-2
		new string[]{"C4C3","A2A1 "},//168-2
		new string[]{"C2C3","B2B3 "},//171-2
		new string[]{"B6B7","C4C3 "},//18-2
		new string[]{"C2C3","B4A4 "},//56-2
		new string[]{"C4C3","B4A4 "},//62-2
		new string[]{"F5F6","A6A5 "},//95-2
		new string[]{"E5E6","C3C2 "},//111-2
		new string[]{"E3E4","D3D2 "},//112-2
		new string[]{"D4D5","A5A6 "},//113-2
		new string[]{"B3B4","C6C7 "},//128-2
		new string[]{"A5A4","A4A3 "},//133-2
		new string[]{"A3B3","B3B2 "},//170-2
		new string[]{"D4C4","B4A4 "},//10-2
		new string[]{"C4B4","B4A4 "},//174-2
		new string[]{"E4E5","A3A4 "},//26-2
		new string[]{"E4E3","A5A6 "},//28-2
		new string[]{"E3E4","B5A5 "},//57-2
		new string[]{"D3D4","C3C4 "},//73-2
		new string[]{"C3C2","A2B2"},//77-2
		new string[]{"D5D6","A3A2 "},//87-2
		new string[]{"C2C3","A2A1 "},//92-2
		new string[]{"D2D1","C5C6 "},//96-2
		new string[]{"C4C5","A5A6 "},//97-2
		new string[]{"A2A3","C2D2 "},//99-2
		new string[]{"F4F3","C4C3 "},//119-2
		new string[]{"B2C2","A2A1 "},//129-2
		new string[]{"C4C5","B5A5 "},//142-2
		new string[]{"B6A6","B6B5 "},//143-2
		new string[]{"D6D5","B6A6 "},//149-2
		new string[]{"D3D4","B4A4 "},//177-2
		new string[]{"B3B4","B4A4 "},//184-2
		new string[]{"E6D6","C6C7 "},//192-2
		new string[]{"B5B6","C4B4 "},//91-2
		new string[]{"B4B3","D5C5 "},//48-2
		new string[]{"B2A2","A6A5 "},//14-2
		new string[]{"C2C1","B1A1 "},//39-2
		new string[]{"D5C5","A6A7 "},//127-2
		new string[]{"E4D4","B6A6 "},//161-2
		new string[]{"D4D5","A4A3 "},//198-2
		new string[]{"A6B6","A5A6 "},//90-2
		new string[]{"A6A7","B5B6 "},//93-2
		new string[]{"B4C4","C4C5 "},//134-2
		new string[]{"C4C3","A2A1 "},//135-2
		new string[]{"B4B5","A3A2"},//136-2
		new string[]{"A3A2","A5A6 "},//165-2
		new string[]{"C3C2","C2C1 "},//173-2
		new string[]{"C5C6","A6A5"},//20-2
		new string[]{"D3D2","B2A2 "},//89-2
		new string[]{"D3C3","B2B3 "},//132-2
		new string[]{"B5B6","D3C3 "},//167-2
		new string[]{"C3D3","B5B4 "},//13-2
		new string[]{"F3F4","B5A5 "},//19-2
		new string[]{"B3C3","B4A4 "},//60-2
		new string[]{"B2B1","A6A5 "},//100-2
		new string[]{"C4B4","A3B3 "},//118-2
		new string[]{"C4D4","C3C4 "},//131-2
		new string[]{"B3B4","A3A4 "},//94-2
		new string[]{"C4C5","A2A1 "},//101-2
		new string[]{"C5C4","A2A3 "},//140-2
		new string[]{"B3B2","D3C3 "},
		new string[]{"B4B5","C3C4 "},//88-2
		new string[]{"C3C4","D3C3 "},//162-2
		new string[]{"A3A4","A4B4 "},//169-2
		new string[]{"E6E7","A6A7 "},//8-2
		new string[]{"B5C5","A4A3 "},//15-2
		new string[]{"C2C3","C3C4"},//176-2
		new string[]{"B5C5","B6B5 "},//166-2
		new string[]{"A5A6","E4E3","B4B5 "},//130-2
		new string[]{"C4C5","C5C6","A4B4 "},//2-3
		new string[]{"B2B3","A3A4","A4A5 "},//129-3
		new string[]{"A5A4","B3B4","B3B2 "},//149-3
		new string[]{"A6B6","A1B1","A3B3 "},//166-3
		new string[]{"A5A6","D3D2","C3C2 "},//128-3
		new string[]{"B4B3","D4D3","B5B6 "},//16-3
		new string[]{"C4C5","A5A4","B4A4 "},//17-3
		new string[]{"A7A6","C5C6","A3A2 "},//18-3
		new string[]{"A3A2","B4B5","B4A4 "},//19-3
		new string[]{"B4B5","B3B4","B3A3 "},//136-3
		new string[]{"C3C2","B4B5","C4C5 "},//54-3
		new string[]{"B3A3","A2A3","A3A4 "},//60-3
		new string[]{"C4C3","A3A4","A4A5 "},//80-3
		new string[]{"A2A3","C4C3","B4A4 "},//15-3
		new string[]{"A4A5","C6C5","B6A6 "},//21-3
		new string[]{"C4C3","D3D4","A3A2 "},//39-3
		new string[]{"D5D4","B5B6","A6A5 "},//57-3
		new string[]{"A4A5","A6A7","B4A4 "},//84-3
		new string[]{"C6C7","D4D5","A4A3 "},//86-3
		new string[]{"D4C4","A5A4","A4A3 "},//107-3
		new string[]{"C3C4","C3C2","C2C1 "},//118-3
		new string[]{"D4D3","C4C3","B5A5 "},//120-3
		new string[]{"A5B5","B5C5","B4A4 "},//150-3
		new string[]{"C4D4","C5C6","C6C7 "},//126-3
		new string[]{"B6A6","A6A5","A5A4 "},//23-3
		new string[]{"C1C2","C2C3","B4A4 "},//26-3
		new string[]{"B4B3","B6B7","B7A7 "},//56-3
		new string[]{"F4F3","G5G4","E5E6 "},//78-3
		new string[]{"A3A4","A5A6","A4A5 "},//20-3
		new string[]{"C4D4","D4D5","A3A4 "},//22-3
		new string[]{"C2B2","B6B5","B3A3 "},//25-3
		new string[]{"D4D3","G5F5","A5A6 "},//33-3
		new string[]{"E4E3","A5B5","A5A4 "},//43-3
		new string[]{"G4G5","A5A6","D3D2 "},//44-3
		new string[]{"C1C2","B2A2","A3A2 "},//48-3
		new string[]{"E4E3","C2C1","B3A3 "},//49-3
		new string[]{"A5A4","B4B3","A4A3 "},//50-3
		new string[]{"B3C3","C3C4","B3A3 "},//52-3
		new string[]{"C4D4","D4D5","C2C1 "},//81-3
		new string[]{"C7B7","B7A7","A7A6 "},//82-3
		new string[]{"A6A5","C4C3","A2A1 "},//83-3
		new string[]{"E3E4","F3F4,","A5A6 "},//98-3
		new string[]{"A7A6","A5A4","A5A6 "},//101-3
		new string[]{"A4A5","B6B5","A5A4 "},//112-3
		new string[]{"A6A5","B4B5","B4A4 "},//116-3
		new string[]{"B7B6","A6A5","A5A4 "},//123-3
		new string[]{"C2C3","C2C1","A2A3 "},//125-3
		new string[]{"B5C5","C7C6","B4A4 "},//135-3
		new string[]{"C3C4","C2D2","A4A5 "},//137-3
		new string[]{"F4F3","C3C2","C2C1 "},//139-3
		new string[]{"C2C3","B5A5","A4A5 "},//171-3
		new string[]{"C3C4","A3A2","A3A4 "},//173-3
		new string[]{"A6A5","A2A3","A3A4 "},//141-3
		new string[]{"F5F6","A5A4","C6C7 "},//158-3
		new string[]{"F2F3","A2A1","A3A4 "},//45-3
		new string[]{"D3D2","F2F1","B4A4 "},//46-3
		new string[]{"G6G5","G4G5","B7A7 "},//47-3
		new string[]{"C5C4","C3C2","C2C1 "},//74-3
		new string[]{"C3C2","B5A5","A5A6 "},//79-3
		new string[]{"B4B3","C3C4","B6A6 "},//100-3
		new string[]{"B3A3","A1A2","B4A4 "},//117-3
		new string[]{"B5A5","A6B6","A5A6 "},//151-3
		new string[]{"A6A7","D5D6","A5A4 "},//155-3
		new string[]{"C5C4","C4C3","C5C6 "},//175-3
		new string[]{"D4D3","A3A4","B2B1 "},//24-3
		new string[]{"A3A4","A4A5","B4B3 "},//88-3
		new string[]{"A2A3","G4G3","A3A4 "},//94-3
		new string[]{"C3C4","E5E4","A5A6 "},//157-3
		new string[]{"C3C2","D3D4","C4C5 "},//178-3
		new string[]{"A3A2","B6A6","B4A4 "},//179-3
		new string[]{"A5A4","B4B3","F5E5 "},//1-3
		new string[]{"C5C4","D2D3","A2A3 "},//62-3
		new string[]{"F5F6","C5C6","A3A4 "},//41-3
		new string[]{"D2D3","G4G3","C3C4 "},//51-3
		new string[]{"D4D3","C3C2","A6A5 "},//55-3
		new string[]{"D4D5","C5C6","A4A3 "},//106-3
		new string[]{"B4C4","C4C5","B3A3 "},//108-3
		new string[]{"D5D4","C5C6","A2A3 "},//153-3
		new string[]{"D4D3","E2E3","C5C6 "},//180-3
		new string[]{"C5C4","D3D4","B1A1 "},//5-3
		new string[]{"E5D5","B4A4","B4A4 "},//9-3
		new string[]{"F4F3","A5A6","A3A2 "},//11-3
		new string[]{"D3E3","B3B2","B4B5 "},//14-3
		new string[]{"A3A4","B5C5","C5C4 "},//27-3
		new string[]{"C5C6","B4B5","A3A2 "},//31-3
		new string[]{"C4C5","A5A6","B3A3 "},//32-3
		new string[]{"D3D2","B3B2","B4A4 "},//34-3
		new string[]{"C4C3","B4A4","B3A3 "},//37-3
		new string[]{"C4B4","D3D2","C2C1 "},//40-3
		new string[]{"B7A7","A5A4","C2C1 "},//53-3
		new string[]{"E5E4","C5C6","B3A3 "},//63-3
		new string[]{"G4G5","B3B2","B4A4 "},//66-3
		new string[]{"C3C2","B4A4","C3C2 "},//67-3
		new string[]{"A2B2","C4C3","C2C1 "},//68-3
		new string[]{"F5F4","B5B6","B4A4 "},//69-3
		new string[]{"E4E3","E3E2","B4A4 "},//71-3
		new string[]{"C3C2","C5C6","A4B4 "},//73-3
		new string[]{"B5A5","A4B4","C5C6 "},//87-3
		new string[]{"F3F4","A3A2","A3A4 "},//99-3
		new string[]{"B3A3","A3A4","C3C4 "},//102-3
		new string[]{"C5B5","E4E3","A3A2 "},//103-3
		new string[]{"E3E4","E4E5","A3A2 "},//104-3
		new string[]{"D4D3","D2D1","A7A6 "},//105-3
		new string[]{"G6G5","C6C7","A6A5 "},//132-3
		new string[]{"B6B7","D2D1","B4A4 "},//133-3
		new string[]{"B2B3","B5A5","A5A4 "},//134-3
		new string[]{"G4G5","C6B6","B5A5 "},//138-3
		new string[]{"B5A5","B5A5","A3A2 "},//140-3
		new string[]{"D4D3","D4D5","B5A5 "},//144-3
		new string[]{"B5B4","A5A4","A3A4 "},//152-3
		new string[]{"E3E4","C6C7","A3A2 "},//159-3
		new string[]{"D2D1","D5D6","A5A4 "},//167-3
		new string[]{"F5F6","C4C5","B6A6 "},//168-3
		new string[]{"A3A4","B6A6","A5A4 "},//169-3
		new string[]{"A4B4","D4D5","D5D6 "},//170-3
		new string[]{"C3C4","D7D6","C5C6 "},//172-3
		new string[]{"A4B4","B2B3","A2A1 "},//174-3
		new string[]{"D5C5","C3B3","B4B5 "},//177-3
		new string[]{"E4E3","A4B4","A5A4 "},//58-3
		new string[]{"C3C2","A6B6","B5A5 "},//75-3
		new string[]{"G3G4","A6A5","B1A1 "},//113-3
		new string[]{"E5E6","B3A3","B4A4 "},//115-3
		new string[]{"E7E6","E6E5","A5A4 "},//147-3
		new string[]{"B2C2","C2C3","C2C1 "},//148-3
		new string[]{"E5E4","D2D3","C5C6 "},//181-3
		new string[]{"A6B6","A1A2","A2A3 "},//7-3
		new string[]{"A5A4","B2A2","A4A5 "},//85-3
		new string[]{"C5C4","D3D2","D2C2 "},//176-3
		new string[]{"E5E6","D5D6","A4B4 "},//42-3
		new string[]{"C2C1","D5D6","A6A5 "},//59-3
		new string[]{"C4C5","B3B2","B2A2 "},//89-3
		new string[]{"B4B3","B3B2","A3A4 "},//90-3
		new string[]{"D3D4","D4D5","A5A6 "},//91-3
		new string[]{"B4B5","B4A4","A3A2 "},//121-3
		new string[]{"C4C3","C3C2","D2D1 "},//124-3
		new string[]{"D4D3","D3D2","C4B4 "},//154-3
		new string[]{"C4C3","B4B3","B3B2 "},//160-3
		new string[]{"F6F5","C5C4","C4C3 "},//164-3
		new string[]{"D3D2","B5B4","B4A4 "},//4-3
		new string[]{"C3C2","A2A3","A3A4 "},//6-3
		new string[]{"G3G2","F3F2","E2E1 "},//8-3
		new string[]{"F4F3","C5C4","B6B7 "},//10-3
		new string[]{"C4C3","A2A3","A4A3 "},//12-3
		new string[]{"B5C5","C5C4","B5A5 "},//13-3
		new string[]{"B3B2","F4F5","B5A5 "},//28-3
		new string[]{"D5E5","A3A2","B5A5 "},//29-3
		new string[]{"C4C5","B5A5","A6A7 "},//30-3
		new string[]{"D5D6","D6D7","B4A4 "},//35-3
		new string[]{"C4C3","C5C6","A3A2 "},//36-3
		new string[]{"D4C4","C6C5","B6B5 "},//38-3
		new string[]{"G5G4","A5B5","C6C7 "},//64-3
		new string[]{"F4F3","F3F2","B4A4 "},//65-3
		new string[]{"E3E4","C4D4","C5C6 "},//72-3
		new string[]{"C6C5","A3A2","A4A5 "},//76-3
		new string[]{"C4D4","D5D6","B4A4 "},//77-3
		new string[]{"A2A3","A5A6","A5A4 "},//97-3
		new string[]{"E4D4","A3A2","B3A3 "},//109-3
		new string[]{"C4C5","C5C6","B5A5 "},//110-3
		new string[]{"D2C2","D5C5","B4A4 "},//119-3
		new string[]{"C5C4","A7B7","A5A6 "},//127-3
		new string[]{"B2B3","A2A1","B5B4 "},//131-3
		new string[]{"E3E2","B4A4","A5A4 "},//142-3
		new string[]{"F6F5","E5E4","F4F3 "},//143-3
		new string[]{"B5B4","B4B3","B5A5 "},//146-3
		new string[]{"A5A4","B5B4","A2A3 "},//161-3
		new string[]{"C6C5","E6D6","C6C7 "},//162-3
		new string[]{"C4C5","B3A3","A2A1 "},//163-3
		new string[]{"A2A3","A5A6","B5A5 "},//165-3
		new string[]{"C4C3","C2C1","B3A3 "},//61-3
		new string[]{"C1C2","C3B3","B5A5 "},//111-3
		new string[]{"B7B6","F5F4","B1A1 "},//114-3
		new string[]{"A1A2","A1A2","A2A3 "},//145-3
		new string[]{"B3B2","B2B1","B4A4 "},//122-3
		new string[]{"C2C1","B4A4","A6A7 "},//3-3
		new string[]{"C4C3","B3B4","A4A5 "},//130-3
		new string[]{"C4C5","A4A3","B4A4 "},//156-3
		new string[]{"B3B4","B4B5","C4B4 "},//93-3
		new string[]{"C6C5","A3A4","B3A3 "},//95-3
		new string[]{"C3C4","C4C5","B2B1 "},//96-3
		new string[]{"D4D3","C4C5","B5B6","A3A4"},//92-3
		new string[]{"D6D5","A6B6","E3E2","C3C4"},//8-4
		new string[]{"A4A3","B5C5","B6A6","C3C4"},//13-4
		new string[]{"C5C6","A6A5","C5C4","A3A4"},//7-4
		new string[]{"A5B5","B4B5","B4A4","B4A4"},//21-4
		new string[]{"D3D2","A6A5","E3E4","A3A4"},//4-4
		new string[]{"B6A6","D7D6","B3B2","C3C4"},//11-4
		new string[]{"A2A1","A5A6","D3E3","C3C4"},//20-4
		new string[]{"D5C5","D6D7","C5C6","E5E6"},//15-4
		new string[]{"B5A5","C4C3","A5A4","A5A4"},//2-4
		new string[]{"E3E2","C4C5","C4C5","A3A4"},//3-4
		new string[]{"A3A4","A6A7","B4A4","A4A5"},//5-4
		new string[]{"D5D6","D2D1","A3A4","A4B4"},//6-4
		new string[]{"E7E6","C7D7","C6B6","B4A4"},//9-4
		new string[]{"A6A7","A3B3","B6B5","A6A5"},//10-4
		new string[]{"B5B4","B4B3","B4A4","A4A3"},//12-4
		new string[]{"A4B4","D2C2","B5B6","B6A6"},//1-4
		new string[]{"G2G1","D2D3","C4C3","A4A3"},//16-4
		new string[]{"D3C3","D4D5","E5E6","C6C7"},//17-4
		new string[]{"E4E3","E6E7","A7A6","A4A3"},//18-4
		new string[]{"D4C4"},//19-4
		new string[]{"D3C3","C4C3 "},
		new string[]{"A3B3","B3B2 "},
		new string[]{"C2C1","C3C2 "},
		new string[]{"B3B4","B4B5 "},
		new string[]{"C6C7","C2C1 "},
		new string[]{"E4E5","B5B4 "},
		new string[]{"A1B1,","A2A3 "},
		new string[]{"C3C2","A7A6 "},
		new string[]{"E5E6","A6A7 "},
		new string[]{"G5G6","B5A5 "},
		new string[]{"G4G3","A6A7 "},
		new string[]{"C5C6","C6C7 "},
		new string[]{"D4C4","A6A5 "},
		new string[]{"G4G5","D2D1 "},
		new string[]{"F3F4","B3A3 "},
		new string[]{"B6A6","C4C3","C4C5 "},
		new string[]{"C5C6","C2C3","B2A2 "},
		new string[]{"C3C4","C4C5","B3A3 "},
		new string[]{"C5C4","E2E1","A2A3 "},
		new string[]{"B3C3","A4A3","B4A4 "},
		new string[]{"D6D5","A4A3","A6A5 "},
		new string[]{"F4F5","D6D5","A4A3 "},
		new string[]{"D5D4","C4C5","A5A6 "},
		new string[]{"A2A3","A3A4","A4A5 "},
		new string[]{"C3C2","C3C4","C5C6 "},
		new string[]{"C4C3","F4F5","D5C5","C6C7"},
		new string[]{"B5A5","C4C5","B4A4","E4E5"},
		new string[]{"B5A5","C4C3 "},
		new string[]{"C3C4","A6A5 "},
		new string[]{"C5B5","B3A3 "},
		new string[]{"E4E5","A4A3 "},
		new string[]{"F3F2","A6A5 "},
		new string[]{"B6A6","C5C6 "},
		new string[]{"A3A2","A4A3 "},
		new string[]{"C4C5","C5C6 "},
		new string[]{"B4C4","C2C1 "},
		new string[]{"A4A5","A3A4 "},
		new string[]{"E3E4","C4C5 "},
		new string[]{"B4B5","A2A1 "},
		new string[]{"A3A2","A2B2 "},
		new string[]{"D5C5","C4B4 "},
		new string[]{"A5A4","A4A3 "},
		new string[]{"B4B3","C3C2 "},
		new string[]{"C6C5","B5A5 "},
		new string[]{"C6C5","A6A7"},
		new string[]{"B3B2","C6C5","B3B4 "},
		new string[]{"B3A3","C4C3","A5A4 "},
		new string[]{"A5A4","E4E3","C2C1 "},
		new string[]{"E4E3","B2B1","A4A5 "},
		new string[]{"C4B4","B5B6","A5A4 "},
		new string[]{"C3C4","D4D5","B3A3 "},
		new string[]{"A5B5","A6A5","B4B5 "},
		new string[]{"A5B5","A4A3","A3A2 "},
		new string[]{"F3F2","D2D1","C4C5 "},
		new string[]{"D2D3","D3D4","A2A1 "},
		new string[]{"C6C5","A6A7"},
		new string[]{"E3E2","A2A1 "},
		new string[]{"C4C5","D4D5 "},
		new string[]{"B3A3","A5A4 "},
		new string[]{"C4C5","C5C6 "},
		new string[]{"A7A6","A5A4 "},
		new string[]{"C5C6","C6C7 "},
		new string[]{"B3B4","A5A4 "},
		new string[]{"D3C3","A4A5 "},
		new string[]{"C5B5","B4A4 "},
		new string[]{"B4C4","B2A2 "},
		new string[]{"B5C5","A4A5 "},
		new string[]{"E5E6","B4A4 "},
		new string[]{"E5E4","A7B7 "},
		new string[]{"F6F7","A4A5","A4B4 "},
		new string[]{"E3E4","B4A4","A3A2 "},
		new string[]{"B4A4","A5B5","A5A4 "},
		new string[]{"C5C6","B5B4","D3D2 "},
		new string[]{"C3D3","E3E2","A6A5 "},
		new string[]{"E5E6","F5F6","A4A5 "},
		new string[]{"D4D3","D5D6","A6A5 "},
		new string[]{"E4F4","D4D3","A6A7 "},
		new string[]{"A7A6","A7A6","C5C4 "},
		new string[]{"E4E5","D5D6","A4B4 "},
		new string[]{"C4C3","A2A3","C6C7 "},
		new string[]{"E4E3","C4B4","A5B5 "},
		new string[]{"C5C4","A5A4","D3D2 "},
		new string[]{"C4C5","E3E2","C5C6 "},

	};
}
