// Stand-in for the Google Play Games plugin and the Play services API it wraps, a sign-in and games
// service: empty declarations of the types that src/GooglePlayGames and src/Com name in their
// signatures. No script calls them.
namespace GooglePlayGames
{
	public interface TokenClient { }
}

namespace GooglePlayGames.BasicApi
{
	public enum ResponseStatus { }
	public enum CommonStatusCodes { }
	public class PlayerStats { }
	public class PlayGamesClientConfiguration { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation { }
}

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEvent { }
}

namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration { }
}

namespace Com.Google.Android.Gms.Common.Api
{
	public class Status { }
	public class PendingResult<R> { }
	public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class PlayerStats { }
	public class Stats_LoadPlayerStatsResultObject { }
}
