// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements); the ad service is not rebuilt. The
// console stands in for the screen.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        private static string gameId;

        public static void Initialize(string gameId)
        {
            Advertisement.gameId = gameId;
        }

        public static void Show()
        {
            if (gameId != null)
                Console.WriteLine("Unity Ads video shown");
        }
    }
}
