// Stand-in for Google Mobile Ads' rewarded video (RewardBasedVideoAd, AdRequest, Reward,
// AdFailedToLoadEventArgs): loading succeeds at once and showing plays the video through to its reward,
// raising the plug-in's events in order. No network.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    public class RewardBasedVideoAd
    {
        static readonly RewardBasedVideoAd instance = new RewardBasedVideoAd();

        bool loaded;
        string adUnitId;

        public static RewardBasedVideoAd Instance { get { return instance; } }

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            if (request == null)
            {
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "Invalid request" });
                return;
            }
            this.adUnitId = adUnitId;
            loaded = true;
            Debug.Log("AdMob: rewarded video loaded (" + adUnitId + ")");
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() { return loaded; }

        /// <summary>Plays the loaded video to the end: opening, started, rewarded, closed. The ad is used up.</summary>
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Debug.Log("AdMob: rewarded video shown (" + adUnitId + ")");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Test-only: drops every handler and the loaded ad, as a fresh start of the app would.</summary>
        public static void ResetForTest()
        {
            instance.OnAdLoaded = instance.OnAdOpening = instance.OnAdStarted = instance.OnAdClosed = instance.OnAdLeavingApplication = null;
            instance.OnAdFailedToLoad = null;
            instance.OnAdRewarded = null;
            instance.loaded = false;
        }
    }
}
