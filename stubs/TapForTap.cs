// Stand-in for the TapForTap ads library: prints what it would show.
using UnityEngine;

public enum TapForTapVerticalAlignment { Top, Bottom }
public enum TapForTapHorizontalAlignment { Left, Center, Right }

public static class TapForTap
{
	/// <summary>
	/// The key is ignored here.
	/// </summary>
	public static void initialize(string key) { }
	public static void PrepareInterstitial() { }
	public static void PrepareAppWall() { }
	public static void CreateAdView(TapForTapVerticalAlignment v, TapForTapHorizontalAlignment h) { Debug.Log("TapForTap: banner shown"); }
	public static void RemoveAdView() { Debug.Log("TapForTap: banner removed"); }
	public static void ShowInterstitial() { Debug.Log("TapForTap: interstitial shown"); }
	public static void ShowAppWall() { Debug.Log("TapForTap: app wall shown"); }
}
