/*
 * Each scenario runs the example host as its own dotnet process and checks the printed console
 * text. Its argument words load scenes, answer pending ad requests, mark videos as skipped or call
 * Ads methods. Assertions match exact line sequences, so the order of printing is part of each
 * expectation. Interstitial names carry a process-wide request count, so #N means the N-th
 * interstitial LoadAd of that run.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

public class AdsTests
{
    // Ads and the stand-ins keep their state in static fields, so each scenario is a run of the
    // example in a process of its own; what it printed comes back.
    private static string Run(params string[] args)
    {
        ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
        start.ArgumentList.Add(Path.Combine(System.AppContext.BaseDirectory, "example.dll"));
        foreach (string arg in args)
            start.ArgumentList.Add(arg);
        using (Process process = Process.Start(start))
        {
            // Reading to the end before waiting keeps a full output pipe from blocking the child;
            // carriage returns are removed so expected strings need only \n.
            string output = process.StandardOutput.ReadToEnd().Replace("\r", "");
            process.WaitForExit();
            // An exception escaping Main ends the process with a nonzero code, which fails the
            // scenario here.
            Assert.Equal(0, process.ExitCode);
            return output;
        }
    }

    [Fact]
    public void StartShowsBannerAndHidesLoadingScreenOnce()
    {
        string output = Run("frame", "showAdMobInterstitial", "frame", "showAdMobInterstitial", "frame");
        Assert.Contains("AdMob banner shown at Bottom\nLoading hidden\n", output);
        // Slot 1 asked for anew and loaded by the last frame leaves the loading screen alone.
        Assert.EndsWith("AdMob interstitial #3 requested\n", output);
        // Two pieces after splitting means the loading screen was hidden exactly once.
        Assert.Equal(2, output.Split("Loading hidden").Length);
    }

    [Fact]
    public void AdMobInterstitialSlotsTakeTurnsThenFallBack()
    {
        string output = Run("frame", "showAdMobInterstitial", "frame", "showAdMobInterstitial", "frame", "showAdMobInterstitial");
        Assert.Contains("#1 shown\nAdMob interstitial #2 requested\n", output);
        Assert.Contains("#2 shown\nAdMob interstitial #3 requested\n", output);
        Assert.Contains("#3 shown\nAdMob interstitial #4 requested\n", output);

        // With no frame run no slot has loaded, so the first call is expected to end in Unity Ads
        // and the second in Chartboost.
        output = Run("showAdMobInterstitial", "showAdMobInterstitial");
        Assert.EndsWith("Unity Ads video shown\nAdMob interstitial #2 requested\n"
            + "Chartboost interstitial shown\nAdMob interstitial #3 requested\n", output);
    }

    [Fact]
    public void PickIsAdMobUntilTheCountRisesAndIndexZeroIsChartboost()
    {
        string output = Run("getShowAdsIndex", "showAllAds", "ShowAllAdsByIndex:0", "frame", "ShowAllAdsByIndex:5");
        // AdMob, with no slot ready, falls straight to Unity Ads; the Chartboost path asks for slot 1 first.
        Assert.Contains("getShowAdsIndex returned 1\nUnity Ads video shown\n", output);
        Assert.Contains("AdMob interstitial #3 requested\nChartboost interstitial shown\n", output);
        // The frame answers the #3 request, so ShowAllAdsByIndex:5 is expected to show that slot.
        Assert.Contains("AdMob interstitial #3 shown\n", output);
    }

    [Fact]
    public void ShowChartboostFallsToAdMobWithNothingCached()
    {
        string output = Run("frame", "showChartboost", "showChartboost");
        // The second call, with no AdMob slot ready, asks for slot 1 anew.
        Assert.EndsWith("AdMob interstitial #1 shown\nAdMob interstitial #2 requested\n"
            + "AdMob interstitial #3 requested\nChartboost interstitial shown\n", output);
    }

    [Fact]
    public void ShowChartboostOnlyIsTrueOnceCached()
    {
        // Chartboost caches at once, so the first call is expected to return False and the second
        // to find the cached ad.
        string output = Run("showChartboostOnly", "showChartboostOnly");
        Assert.Contains("showChartboostOnly returned False\n", output);
        Assert.EndsWith("Chartboost interstitial shown\nshowChartboostOnly returned True\n", output);
    }

    [Fact]
    public void ShowChartboostTestShowsVideoOrInterstitial()
    {
        Assert.Matches("Chartboost (rewarded video|interstitial) shown\n$", Run("showChartboostTest"));
    }

    [Fact]
    public void ShowAdMobInterstitialOnlyIsTrueWhenASlotShowed()
    {
        string output = Run("showAdMobInterstitialOnly", "frame", "showAdMobInterstitialOnly");
        // Before any frame nothing is loaded, so the call is expected to fall back to Unity Ads
        // and report False.
        Assert.Contains("#2 requested\nUnity Ads video shown\nshowAdMobInterstitialOnly returned False\n", output);
        Assert.EndsWith("AdMob interstitial #1 shown\nAdMob interstitial #3 requested\nshowAdMobInterstitialOnly returned True\n", output);
    }

    [Theory]
    [InlineData("level:0", "Store")]
    [InlineData("level:1", "Play screen")]
    public void RewardedVideoRefreshesTheSceneScreenWhenWatched(string level, string screen)
    {
        // An unset key reads as 0, so one reward is expected to leave exactly 5000 coins.
        string output = Run(level, "ShowAdMobRewardVideo", "frame", "ShowAdMobRewardVideo");
        Assert.Contains("ShowAdMobRewardVideo returned False\n", output);
        Assert.EndsWith("AdMob rewarded video shown\nGet 5000 Coins!\n" + screen + ": 5000 coins\nShowAdMobRewardVideo returned True\n", output);
    }

    [Fact]
    public void RewardedVideoSkippedPaysNothingAndLoadsAgain()
    {
        // skip comes first, so the shown video pays no reward; the second True expects the video
        // to be requested again and loaded by the last frame.
        string output = Run("skip", "frame", "ShowAdMobRewardVideo", "frame", "ShowAdMobRewardVideo");
        Assert.DoesNotContain("Coins", output);
        Assert.EndsWith("AdMob rewarded video shown\nShowAdMobRewardVideo returned True\n", output);
    }

    [Fact]
    public void BannerHidesAndShowsAgain()
    {
        string output = Run("frame", "hideAdmob", "displayAdmob");
        Assert.EndsWith("AdMob banner hidden\nAdMob banner shown at Bottom\n", output);
    }
}
