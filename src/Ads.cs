/*
 * Manages ad display for a Unity game: a bottom AdMob banner, an AdMob rewarded video that grants
 * coins, and three AdMob interstitial slots used in turn with Chartboost and UnityAds as
 * fallbacks. Start stores the component in the static `ads` field and begins loading the banner,
 * the first interstitial and the reward video. The show methods try `interstitial`, then
 * `interstitial2`, then `interstitial0`, and each successful show requests a new ad for another
 * slot so one stays pending. When no slot is ready, they fall back to Chartboost or UnityAds and
 * re-request `interstitial0`. The static `showAdsCount` and `rV` fields are shared between calls:
 * while the count is zero, the random choice is forced to AdMob.
 */
using UnityEngine;
using ChartboostSDK;
using GoogleMobileAds.Api;

public class Ads : MonoBehaviour
{
    public const string BANNERID = "YOUR_ADMOB_BANNER_ID";
    public const string INTERSID = "YOUR_ADMOB_INTERSTITIAL_ID";
    /// <summary>
    /// Assigned in Start; showChartboost and showChartboostOnly call back through it, so Start must
    /// have run first.
    /// </summary>
    public static Ads ads;
	public static bool HasPlayedGame;
	public static bool LoadingAdsShowed;
    /// <summary>
    /// Created by showAdmob; displayAdmob and hideAdmob use it without checking it.
    /// </summary>
    public static BannerView _bannerView;
    
    public RewardBasedVideoAd rewardBasedVideo;
    private static InterstitialAd interstitial;
    private static InterstitialAd interstitial2;
    private static InterstitialAd interstitial0;
    /// <summary>
    /// Incremented by showAllAds on every call and once by HandleInterstitialLoaded2 on the first
    /// interstitial load.
    /// </summary>
    public static int showAdsCount;

    void Start()
    {
        ads = this;

        showAdmob();
        loadAdMobInterstitial();
        loadAdMobRewardVideo();        
    }

    void Update()
    {
       
    }

    public void showAdmob()
    {
        // An exception while creating or loading the banner is caught and ignored, so Start still
        // goes on to load the interstitial and the reward video.
        try
        {
            
            _bannerView = new BannerView(BANNERID, AdSize.Banner, AdPosition.Bottom);
            AdRequest request = new AdRequest.Builder().Build();
            _bannerView.LoadAd(request);
        }
        catch (System.Exception ex)
        {

        }
    }

    //---------------admob video
    public void loadAdMobRewardVideo()
    {
        // RewardBasedVideoAd.Instance is a shared object, so each call to this method adds another
        // pair of handlers to it; here it is only called from Start.
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        AdRequest request = new AdRequest.Builder().Build();

        rewardBasedVideo.LoadAd(request, AdsIds.admobRewardId);
    }
    /// <summary>
    /// Requests a new video as soon as the current one closes, so the next ShowAdMobRewardVideo can
    /// find one loaded.
    /// </summary>
    public void HandleRewardBasedVideoClosed(object sender, System.EventArgs args)
    {
        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, AdsIds.admobRewardId);
    }
    public void HandleRewardBasedVideoRewarded(object sender, System.EventArgs args)
    {
        // GetInt returns 0 when "Coins" is not set, so the first reward stores 5000.
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 5000);
        // Scene index 0 refreshes the store screen, and any other scene refreshes the play UI.
        if (Application.loadedLevel == 0)
        { 
            ShowMessage.msg.showMsg("Get 5000 Coins!");
            Store.storeScript.UpdateStore();
        }
        else
        {
            ShowMessage.msg.showMsg("Get 5000 Coins!");
            PlayUI.playUIScript.updatePlayData();
        }
    }
    /// <summary>
    /// Returns false without requesting a new video; reloading is left to the close handler.
    /// </summary>
    public bool ShowAdMobRewardVideo()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
            return true;
        } 
        return false;
    }

    //------------admob 
    public void loadAdMobInterstitial()
    {
        // The old ad is destroyed before its slot is replaced, so each slot holds one live ad.
        if (interstitial != null)
            interstitial.Destroy();
        interstitial = new InterstitialAd(INTERSID);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
        // The handler is attached to the newly created ad, so it fires only for ads loaded into
        // this slot.
        interstitial.OnAdLoaded += HandleInterstitialLoaded2;
    }
    public void loadAdMobInterstitial2()
    {
        if (interstitial2 != null)
            interstitial2.Destroy();
        interstitial2 = new InterstitialAd(INTERSID);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial2.LoadAd(request);
    }
    bool CheckInterstitialLoaded()
    {
        // `interstitial` is used without a null check; it relies on loadAdMobInterstitial having
        // run in Start.
        if (interstitial.IsLoaded())
            return true;
        if (interstitial2 != null)
        {
            if (interstitial2.IsLoaded())
                return true;
        }
        if (interstitial0 != null)
        {
            if (interstitial0.IsLoaded())
                return true;
        }
        
        return false;
    }
    public void showAdMobInterstitial()
    {
        // Example: if only `interstitial2` is loaded, it is shown and the primary slot is
        // reloaded, leaving `interstitial2` for the next cycle.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            loadAdMobInterstitial2();
        }
        else
        {
            if (interstitial2 != null && interstitial2.IsLoaded())
            {
                interstitial2.Show();
                loadAdMobInterstitial();
            }
            else
            {
                if (interstitial0 != null && interstitial0.IsLoaded())
                {
                    interstitial0.Show();
                    loadAdMobInterstitial();
                }
                else
                {                    
                      // Reached only when none of the three AdMob slots is loaded; Chartboost is
                      // tried before UnityAds.
                      if (Chartboost.hasInterstitial(CBLocation.Default))
                {
                    Chartboost.showInterstitial(CBLocation.Default);
                    // Records that Chartboost was the network used.
                    rV = 0;

                }
                else
                {
                    UnityAds.unityads.ShowAds();
                }
                     // Runs whichever fallback was used, caching a Chartboost ad and replacing
                     // `interstitial0` with a fresh request.
                     Chartboost.cacheInterstitial(CBLocation.Default);
                     if (interstitial0 != null)
                         interstitial0.Destroy();
                     interstitial0 = new InterstitialAd(INTERSID);
                     AdRequest request = new AdRequest.Builder().Build();
                     interstitial0.LoadAd(request);

                }
            }
        }        
    }
    /// <summary>
    /// Makes the first load of the primary slot count as a shown ad and hide the loading screen
    /// only once.
    /// </summary>
    public static bool bFirst = true;
    public void HandleInterstitialLoaded2(object sender, System.EventArgs args)
    {
        if (bFirst)
        {
            bFirst = false;
            Ads.showAdsCount++;
            Loading.loadScript.HideLoadingDeleay();
        }
        
    }
    public void HandleInterstitialLoaded(object sender, System.EventArgs args)
    {
        
    }
    /// <summary>
    /// 0 selects Chartboost, 1 selects AdMob, and -1 means no choice has been made yet.
    /// </summary>
    public static int rV = -1;
    public void showAllAds()
    {

        // The integer Random.Range excludes its maximum, so rV is 0 or 1 and the default branch is
        // not reached from this method.
        rV = Random.Range(0, 2);
          if (Ads.showAdsCount == 0)
                rV = 1;
        switch (rV)
        {
            case 0:
                showChartboost();
                break;
            case 1:
                showAdMobInterstitial();
                break;
            default:
                showAdMobInterstitial();
                break;
        }
        // The count grows after every call, whether or not any network had an ad ready.
        Ads.showAdsCount++;
    }
    private static int show3Ads = -1;
    /// <summary>
    /// Makes the same choice as showAllAds without showing an ad or changing the count; it is meant
    /// to be paired with ShowAllAdsByIndex.
    /// </summary>
    public int getShowAdsIndex()
    {
        rV = Random.Range(0, 2);
        if (Ads.showAdsCount == 0)
            rV = 1;
        return rV;
    }
    /// <summary>
    /// Any index other than 0 takes the AdMob path.
    /// </summary>
    public void ShowAllAdsByIndex(int index)
    {

        switch (index)
        {
            case 0:
                showChartboost();
                break;
            case 1:
                showAdMobInterstitial();
                break;
            default:
                showAdMobInterstitial();
                break;
        }
    }

    public void showChartboostTest()
    {
        // Picks rewarded video or interstitial with equal chance, without checking whether either
        // is cached.
        int chartboostNum = Random.Range(0, 2);
        if (chartboostNum == 1)
            Chartboost.showRewardedVideo(CBLocation.Default);
        else
            Chartboost.showInterstitial(CBLocation.Default);
    }
    public void showChartboost()
    {
        // Starts an AdMob reload when no slot is ready, so a later AdMob call has a pending ad.
        if (!Ads.ads.CheckInterstitialLoaded())
        {
            Ads.ads.loadAdMobInterstitial();
        }
        // Without a Chartboost ad, this goes to the AdMob chain, which can itself end in UnityAds.
        if (!Chartboost.hasInterstitial(CBLocation.Default))
        {
            Ads.rV = 1;
            Ads.ads.showAdMobInterstitial();

        }
        else
        {
            Chartboost.showInterstitial(CBLocation.Default);
        }
        Chartboost.cacheInterstitial(CBLocation.Default);

    }
   
 

    /// <summary>
    /// Same slot order as showAdMobInterstitial, but it reports whether an AdMob ad was shown and
    /// uses only UnityAds as the fallback.
    /// </summary>
    public bool showAdMobInterstitialOnly()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            loadAdMobInterstitial2();
            return true;
        }
        else
        {
            if (interstitial2 != null && interstitial2.IsLoaded())
            {
                interstitial2.Show();
                loadAdMobInterstitial();
                return true;
            }
            else
            {
                if (interstitial0 != null && interstitial0.IsLoaded())
                {
                    interstitial0.Show();
                    loadAdMobInterstitial();
                    return true;
                }
                else
                {
                    
                            if (interstitial0 != null)
                                interstitial0.Destroy();
                            interstitial0 = new InterstitialAd(INTERSID);
                            AdRequest request = new AdRequest.Builder().Build();
                            interstitial0.LoadAd(request);

                    UnityAds.unityads.ShowAds();
                    // Returns false even though UnityAds may have shown an ad.
                    return false;
                }
            }
        }               
    }

    /// <summary>
    /// Returns true only when Chartboost showed an ad; AdMob ads are only reloaded here, never
    /// shown.
    /// </summary>
    public bool showChartboostOnly()
    {
        bool bShowAds = false;
        if (!Ads.ads.CheckInterstitialLoaded())
        {
            Ads.ads.loadAdMobInterstitial();

        }
        if (Chartboost.hasInterstitial(CBLocation.Default))
        {
            Chartboost.showInterstitial(CBLocation.Default);
            bShowAds = true;
        }

        Chartboost.cacheInterstitial(CBLocation.Default);
        return bShowAds;
    }

    public void displayAdmob()
    {
        _bannerView.Show();
    }
    public void hideAdmob()
    {
        _bannerView.Hide();
    }
}
/// <summary>
/// Holds identifier constants; only admobRewardId is read in this code.
/// </summary>
public class AdsIds
{
    public const string admobBannerId = "YOUR_ADMOB_BANNER_ID";
    public const string admobFullId = "YOUR_ADMOB_INTERSTITIAL_ID";
    public const string admobRewardId = "YOUR_ADMOB_REWARD_ID";
    public const string unityId = "YOUR_UNITY_ADS_GAME_ID";
    public const string chartboostAppId = "YOUR_CHARTBOOST_APP_ID";
    public const string chartboostAppSign = "YOUR_CHARTBOOST_APP_SIGNATURE";
    public const string game2 = "com.example.racinggame";
    public const string game1 = "com.example.shootergame";
}
