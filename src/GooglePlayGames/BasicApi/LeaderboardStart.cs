namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// Used when loading data to determine where the data load starts.
	/// </summary>
	public enum LeaderboardStart
	{
		/// <summary>
		/// Start scores at the top and show a continuous range of rank values.
		/// This is typically the starting score you want to use as it produces
		/// a continuous sequence of scores.
		/// </summary>
		TopScores = 1,
		/// <summary>
		/// Start scores at the player_centered and show a continuous range of
		/// rank values. This start point does not necessarily include the top
		/// scores.
		/// </summary>
		PlayerCentered = 2
	}
}
