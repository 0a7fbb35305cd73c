namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// Video quality level for video capture.
	/// </summary>
	public enum VideoQualityLevel
	{
		/// <summary>
		/// The quality level is unknown.
		/// </summary>
		Unknown = -1,
		/// <summary>
		/// Regular definition (480p).
		/// </summary>
		SD = 0,
		/// <summary>
		/// High definition (720p).
		/// </summary>
		HD = 1,
		/// <summary>
		/// Extra high definition (1080p).
		/// </summary>
		XHD = 2,
		/// <summary>
		/// Full high definition (1440+p).
		/// </summary>
		FullHD = 3
	}
}
