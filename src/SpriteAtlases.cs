using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Letters for NumberText and the UV sets of the small atlases; particles holds the breaking boxes
/// that gameplay plays out.
/// </summary>
public class SpriteAtlases
{
	// Index 10 is the space, which NumberText also uses for any character not listed.
	public static char[] chars = "0123456789 abcdefghijklmnopqrstuvwxyz:,.!".ToCharArray();
	// Letter widths, in units of a 128 wide letter, in the order of chars.
	public static float[] charAllight = Enumerable.Repeat(64f, chars.Length).ToArray();
	public static Texture2D[] textSprite;
	public static Texture2D[] hintTextSprite;
	
	// Digits 0 to 9 of hintitems, and 10 blank.
	public static Vector2[][] hintNumbers = maps.cells(0, 11);
	public static Vector2[] shadow = maps.cell(12);
	public static Vector2[] volumeBox = maps.cell(15);
	
	public static List<Box> particles = new List<Box>();
	
	/// <summary>
	/// One texture a character for each font. NumberText needs it before its first setText.
	/// </summary>
	public static void createTextSprite()
	{
		textSprite = new Texture2D[chars.Length];
		hintTextSprite = new Texture2D[chars.Length];
		for(int i = 0; i < chars.Length; i++)
		{
			textSprite[i] = new Texture2D(128, 128);
			hintTextSprite[i] = new Texture2D(128, 128);
		}
	}
}
