using UnityEngine;

/// <summary>
/// UV sets of six entries, one for each vertex of the quad staticvars.createMesh builds (p0, p1,
/// p2, p2, p1, p3), mirrored in u like the others because every quad is turned half round.
/// </summary>
public class maps
{
	// billboards1 holds well done over no more time, billboards2 too many moves over try again in
	// its top half. billboard.getType tells them by their values, so no two are alike.
	public static Vector2[] wellDone = uv(0, .5f, 1, .5f);
	public static Vector2[] noMoreTime = uv(0, 0, 1, .5f);
	public static Vector2[] tooManyMoves = uv(0, .75f, 1, .25f);
	public static Vector2[] tryAgain = uv(0, .5f, 1, .25f);
	
	// Four wing frames per butterfly, one row of the wings texture each.
	public static Vector2[][] prviLeptir = cells(0, 4);
	public static Vector2[][] drugiLeptir = cells(4, 4);
	public static Vector2[][] treciLeptir = cells(8, 4);
	
	public static Vector2[] uv(float x, float y, float w, float h)
	{
		return new Vector2[] { new Vector2(x + w, y), new Vector2(x + w, y + h), new Vector2(x, y),
							   new Vector2(x, y), new Vector2(x + w, y + h), new Vector2(x, y + h) };
	}
	
	/// <summary>
	/// Cell n of an atlas cut 4 x 4, counted from the top left along the rows.
	/// </summary>
	public static Vector2[] cell(int n)
	{
		return uv(n % 4 * .25f, .75f - n / 4 * .25f, .25f, .25f);
	}
	
	public static Vector2[][] cells(int first, int count)
	{
		Vector2[][] c = new Vector2[count][];
		for(int i = 0; i < count; i++) c[i] = cell(first + i);
		return c;
	}
}
