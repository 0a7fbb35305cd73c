namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// Video capture mode.
	/// </summary>
	public enum VideoCaptureMode
	{
		/// <summary>
		/// The capture mode is unknown.
		/// </summary>
		Unknown = -1,
		/// <summary>
		/// Captures video and saves it to a file. Files may be viewed
		/// by the player in "Play Games > More > Videos".
		/// </summary>
		File = 0,	
		/// <summary>
		/// Captures video and streams it. Streaming allows players to
		/// share capture with other players.
		/// </summary>
		Stream = 1
	}
}
