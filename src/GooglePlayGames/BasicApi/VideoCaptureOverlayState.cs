namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// Indicates the current state of the video capture overlay.
	/// Video capture overlay is simply the circle widget when users
	/// are capturing their game play. The overlay is shown once
	/// video capture begins and is dismissed once the user chooses
	/// to stop capturing. Optionally the overlay can be dismissed
	/// when the user starts capturing. Any interactions with the
	/// widget will automatically dismiss the overlay.
	/// </summary>
	public enum VideoCaptureOverlayState
	{
		/// <summary>
		/// The overlay state is unknown.
		/// </summary>
		Unknown = -1,
		/// <summary>
		/// The overlay is shown when video capture itself is
		/// shown via the GamesIntentClient.showCaptureOverlay()
		/// API. This notification is useful for games that want
		/// to implement their own capture controls or have them
		/// exposed through their own in-game settings.
		/// </summary>
		Shown = 1,
		/// <summary>
		/// The overlay is shown when video caputre begins.
		/// </summary>
		Started = 2,
		/// <summary>
		/// The overlay is shown when video capture is stopped.
		/// </summary>
		Stopped = 3,
		/// <summary>
		/// The overlay is dismissed when the "Manage Videos" or "Share"
		/// quick action is selecteed from the overlay widget and after
		/// video capture has been stopped.
		/// </summary>
		Dismissed = 4
	}
}
