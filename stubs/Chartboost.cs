// Stand-in for the Chartboost SDK (ChartboostSDK); the ad service is not rebuilt. A cache request
// is answered at once. The console stands in for the screen.
using System;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    public static class Chartboost
    {
        private static bool cached;

        public static bool hasInterstitial(CBLocation location)
        {
            return cached;
        }

        public static void cacheInterstitial(CBLocation location)
        {
            cached = true;
        }

        public static void showInterstitial(CBLocation location)
        {
            cached = false;
            Console.WriteLine("Chartboost interstitial shown");
        }

        public static void showRewardedVideo(CBLocation location)
        {
            Console.WriteLine("Chartboost rewarded video shown");
        }
    }
}
