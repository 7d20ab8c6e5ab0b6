// Stand-in for the Game Center plug-in: no server is reached. Signing in always succeeds for the local
// player, and the leaderboard is the list of scores reported during this start.
using System.Collections.Generic;
using System.Linq;

public enum GameCenterLeaderboardTimeScope { Today, Week, AllTime }

public static class GameCenterBinding
{
	static bool authenticated;
	static readonly List<long> scores = new List<long> ();

	public static bool isPlayerAuthenticated () => authenticated;

	public static void authenticateLocalPlayer () => authenticated = true;

	public static void reportScore (long score, string leaderboardId) => scores.Add (score);

	// Prints the ten best kept scores.
	public static void showLeaderboardWithTimeScope (GameCenterLeaderboardTimeScope timeScope)
	{
		System.Console.WriteLine ("Leaderboard (" + timeScope + "):");
		int rank = 1;
		foreach (long score in scores.OrderByDescending (s => s).Take (10))
			System.Console.WriteLine (rank++ + ". " + score);
	}
}
