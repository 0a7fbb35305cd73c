namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Event visibility
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Indicates an event's value and images should only be displayed to users who currently have fewer than
        /// 1,000 event completions.
        /// </summary>
        Hidden = 1,

        /// <summary>
        ///  No special behavior for display. We'll display the value and image in all cases.
        /// </summary>
        Revealed = 2,
    }
}
