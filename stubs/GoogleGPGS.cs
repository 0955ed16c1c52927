// Stand-in for the Google Play Games leaderboard plug-in, which can't be had here: it keeps the best
// score of each board in memory and writes it when the board is shown.
using System.Collections.Generic;

public class GoogleGPGS {

	static readonly GoogleGPGS instance = new GoogleGPGS();
	public readonly Dictionary<string, long> best = new Dictionary<string, long>();

	public static GoogleGPGS Instance () => instance;

	public void SubmitScore (string leaderboardId, long score) {
		if (!best.TryGetValue(leaderboardId, out long old) || score > old) best[leaderboardId] = score;
	}

	public void ShowLeaderboard (string leaderboardId) {
		best.TryGetValue(leaderboardId, out long score);
		System.Console.WriteLine("leaderboard " + leaderboardId + ": best " + score);
	}
}
