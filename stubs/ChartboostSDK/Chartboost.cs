// Stand-in for the Chartboost ad SDK: no ad network is reachable; each call prints what the game
// asked for and at which location.
using System;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");
        readonly string name;

        CBLocation(string name) => this.name = name;

        public override string ToString() => name;
    }

    public static class Chartboost
    {
        public static void showInterstitial(CBLocation location) => Console.WriteLine("Chartboost: interstitial asked for at " + location);
    }

    public static class CBExternal
    {
        public static void cacheInterstitial(CBLocation location) => Console.WriteLine("Chartboost: interstitial cached at " + location);
    }
}
