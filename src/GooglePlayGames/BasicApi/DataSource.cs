namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// A source of data from the server to be used when loading/reading data.
	/// </summary>
	public enum DataSource
	{
		/// <summary>
		/// Allow access to cached data even if that data is possibly stale. May access network.
		/// </summary>
		ReadCacheOrNetwork = 0,

		/// <summary>
		/// Only fetch fresh data from the network. A network connection is required.
		/// </summary>
		ReadNetworkOnly = 1
	}
}
