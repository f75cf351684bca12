// Stand-in for the leaderboard service that SwarmConsts names: keeps the scores submitted to each
// leaderboard for the run and answers a submission, through a callback, with that score's
// position among them (1 = best).
using System;
using System.Collections.Generic;
using System.Linq;

public static class SwarmLeaderboard
{
	static readonly Dictionary<int, List<int>> boards = new Dictionary<int, List<int>>();

	public static void submitScore(int leaderboardId, int score, Action<int> onRank)
	{
		List<int> scores;
		if (!boards.TryGetValue(leaderboardId, out scores)) boards[leaderboardId] = scores = new List<int>();
		scores.Add(score);
		Console.WriteLine("Leaderboard " + leaderboardId + ": score " + score + " submitted");
		onRank(1 + scores.Count(s => s > score));
	}
}
