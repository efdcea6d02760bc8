// Stand-in for the Heyzap ad SDK: no ad network is reachable, so no ad is ever available; each call
// prints what the game asked for.
using System;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        public static void Start(string publisherId, int flags) => Console.WriteLine("Heyzap: started with id " + publisherId);

        public static void SetGdprConsent(bool isGdprConsentGiven) =>
            Console.WriteLine("Heyzap: consent " + (isGdprConsentGiven ? "given" : "refused"));
    }

    public static class HZInterstitialAd
    {
        /// <summary>
        /// This stub always reports no ad, so code waiting for an available interstitial never goes
        /// on to show one; the real SDK reports true once an ad has loaded.
        /// </summary>
        public static bool IsAvailable()
        {
            Console.WriteLine("Heyzap: interstitial asked for, none available");
            return false;
        }

        public static void Show() => Console.WriteLine("Heyzap: interstitial shown");
    }

    public static class HZIncentivizedAd
    {
        public static void Fetch() => Console.WriteLine("Heyzap: incentivized ad fetched");

        public static bool IsAvailable()
        {
            Console.WriteLine("Heyzap: incentivized ad asked for, none available");
            return false;
        }

        public static void Show() => Console.WriteLine("Heyzap: incentivized ad shown");
    }

    public class HZBannerShowOptions
    {
        public const string POSITION_TOP = "top";
        public string Position;
    }

    public static class HZBannerAd
    {
        public static void ShowWithOptions(HZBannerShowOptions options) => Console.WriteLine("Heyzap: banner shown at the " + options.Position);

        public static void Hide() => Console.WriteLine("Heyzap: banner hidden");
    }
}
