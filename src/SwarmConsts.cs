/// <summary>
/// Static app id, auth string and high-score leaderboard id.
/// </summary>
internal class SwarmConsts
{
	public static class App
	{
		public static int APP_ID = 0;
		public static string APP_AUTH = "YOUR_SWARM_APP_AUTH";
	}
	public static class Leaderboard
	{
		public static int HIGH_SCORE_ID = 20009;
	}
}
