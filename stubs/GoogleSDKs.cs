// Stand-in for the Google Mobile Ads and Google Play Games SDKs, which cannot run here: no ad is served,
// and the Play Games and Play services types that the SDK interfaces in src/ name are empty.
namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) => System.Console.WriteLine("ads initialised with " + appId);
    }

    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs : System.EventArgs
    {
    }

    public class CustomNativeEventArgs : System.EventArgs
    {
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
    }

    public enum CommonStatusCodes
    {
    }

    public class PlayerStats
    {
    }

    public enum Gravity
    {
    }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration
    {
    }

    public class TokenClient
    {
    }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status
    {
    }

    public class PendingResult<R>
    {
    }

    public class GoogleApiClient
    {
    }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject
    {
    }

    public class PlayerStats
    {
    }
}
