// Stand-in for the Google Mobile Ads plugin (GoogleMobileAds.Api); the ad service is not rebuilt.
// No request is answered inside its call: the host answers all that are pending in a later frame
// through PendingRequests.AnswerAll. The console stands in for the screen.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public static class PendingRequests
    {
        private static List<Action> answers = new List<Action>();

        public static void Add(Action answer)
        {
            answers.Add(answer);
        }

        public static void AnswerAll()
        {
            List<Action> now = answers;
            answers = new List<Action>();
            foreach (Action answer in now)
                answer();
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition
    {
        Bottom
    }

    public class BannerView
    {
        private AdPosition position;
        private bool hidden;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            PendingRequests.Add(() =>
            {
                if (!hidden)
                    Show();
            });
        }

        public void Show()
        {
            hidden = false;
            Console.WriteLine("AdMob banner shown at " + position);
        }

        public void Hide()
        {
            hidden = true;
            Console.WriteLine("AdMob banner hidden");
        }
    }

    // A full-screen ad: loaded once its request is answered, used up when shown.
    public class FullScreenAd
    {
        protected string name;
        private bool loaded;
        private bool destroyed;

        protected void Request()
        {
            PendingRequests.Add(() =>
            {
                if (destroyed)
                    return;
                loaded = true;
                Loaded();
            });
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            loaded = false;
            Console.WriteLine(name + " shown");
            Closed();
        }

        // Releases the ad: a request still pending is dropped.
        public void Destroy()
        {
            destroyed = true;
        }

        protected virtual void Loaded()
        {
        }

        protected virtual void Closed()
        {
        }
    }

    public class InterstitialAd : FullScreenAd
    {
        private static int requests;

        public event EventHandler OnAdLoaded;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            name = "AdMob interstitial #" + ++requests;
            Console.WriteLine(name + " requested");
            Request();
        }

        protected override void Loaded()
        {
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RewardBasedVideoAd : FullScreenAd
    {
        public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();

        // Set when the player closes the videos before they end.
        public static bool ClosedEarly;

        public event EventHandler OnAdRewarded;
        public event EventHandler OnAdClosed;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            name = "AdMob rewarded video";
            Request();
        }

        // The player closes the video once it has played, and is rewarded, or before it ends.
        protected override void Closed()
        {
            if (!ClosedEarly)
                OnAdRewarded?.Invoke(this, EventArgs.Empty);
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
