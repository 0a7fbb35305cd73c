namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// A collection of scores for a leaderboard.  Use this to load scores from
	/// a specific collection of leaderboard data.  Public is generally the score
	/// that is shown to casual users.  Social contains collection of scores that
	/// are visible to the user's circle of friends.
	/// </summary>
	public enum LeaderboardCollection
	{
		/// <summary>
		/// The score visible to all users, including social users.
		/// </summary>
		Public = 1,
		/// <summary>
		/// The score visible only to social users.
		/// </summary>		   
		Social = 2
	}
}
