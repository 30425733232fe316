// Stand-in for the Chartboost ad SDK, which can't be had here: an interstitial is one console line.
using System;

namespace ChartboostSDK
{
    public enum CBLocation { HomeScreen }

    public static class Chartboost
    {
        public static void showInterstitial(CBLocation location) => Console.WriteLine("Interstitial ad at " + location);
    }
}
