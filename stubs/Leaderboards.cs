// Stand-ins for the HeyzapLib and GameCircle leaderboard libraries: print what they would send or show.
using UnityEngine;

public static class HeyzapLib
{
	public static void submitScore(string score, string display, string board) { Debug.Log("Heyzap: score " + display + " sent to " + board); }
	public static void showLeaderboards() { Debug.Log("Heyzap: leaderboards shown"); }
}

public static class GameCircle
{
	public static void init(bool whispersync) { }
	public static void submitScore(string board, long score) { Debug.Log("GameCircle: score " + score + " sent to " + board); }
	public static void showLeaderboardsOverlay() { Debug.Log("GameCircle: leaderboards shown"); }
}
