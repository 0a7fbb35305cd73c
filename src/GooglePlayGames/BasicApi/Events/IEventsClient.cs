using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// An Events client for Google Play Games.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetches all events for the current player.
        /// </summary>
        /// <param name='source'>Where to load from (fresh or cache or network)</param>
        /// <param name='callback'>
        /// callback that will be invoked when the requested players are loaded.
        /// </param>
        void FetchAllEvents(DataSource source, System.Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetch the specified event.
        /// </summary>
        /// <param name='source'>Where to load from (fresh or cache or network)</param>
        /// <param name='eventId'>The event id.</param>
        /// <param name='callback'>
        /// callback that will be invoked when the event is loaded.
        /// </param>
        void FetchEvent(DataSource source, string eventId, System.Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments an event.
        /// </summary>
        /// <param name='eventId'>Event id.</param>
        /// <param name='stepsToIncrement'>Steps to increment.</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
