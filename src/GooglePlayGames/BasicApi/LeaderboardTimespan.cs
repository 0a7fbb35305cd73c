namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// The timespan in which scores are shown for a collection of leaderboard
	/// score data.  Use this to load scores for a specific timespan.  Generally
	/// you will want to use <see cref="GooglePlayGames.BasicApi.LeaderboardTimeSpan.AllTime"/> as this is most similar to the
	/// behavior and score storage that came with the previous version of the
	/// SDK.  However, you may show per week or per day leaderboards too.
	/// </summary>
	public enum LeaderboardTimeSpan
	{
		/// <summary>
		/// Leaderboard scores for the last 24 hours.
		/// </summary>
		Daily = 1,
		/// <summary>
		/// Leaderboard scores for the last week.
		/// </summary>
		Weekly = 2,
		/// <summary>
		/// Leaderboard scores since the creation of the social leaderboard associated.
		/// </summary>
		AllTime = 3
	}
}
