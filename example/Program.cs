// Example host: plays the engine's part for the scene that holds Ads. It makes the scene's objects,
// runs each one's Start, then follows its arguments in order: level:N loads scene N, frame runs a
// frame (the ad networks answer what is pending), skip has the player close rewarded videos before
// they end, any other word calls that public method of Ads.ads, with the number after a colon as
// its argument, and prints what it returns.
using System;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        MonoBehaviour[] scene = { new ShowMessage(), new Store(), new PlayUI(), new Loading(), new UnityAds(), new Ads() };
        foreach (MonoBehaviour behaviour in scene)
            behaviour.GetType().GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(behaviour, null);

        foreach (string arg in args)
        {
            string[] parts = arg.Split(':');
            if (parts[0] == "level")
                Application.loadedLevel = int.Parse(parts[1]);
            else if (arg == "frame")
                PendingRequests.AnswerAll();
            else if (arg == "skip")
                RewardBasedVideoAd.ClosedEarly = true;
            else
            {
                MethodInfo method = typeof(Ads).GetMethod(parts[0]);
                object[] arguments = parts.Length > 1 ? new object[] { int.Parse(parts[1]) } : null;
                object result = method.Invoke(Ads.ads, arguments);
                if (method.ReturnType != typeof(void))
                    Console.WriteLine(parts[0] + " returned " + result);
            }
        }
    }
}
