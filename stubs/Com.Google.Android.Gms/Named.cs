// Stand-in for the Google Play services Java bindings (Com.Google.Android.Gms): empty declarations
// of the types that src's plug-in interface files only name.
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
