// Stand-in for Google Mobile Ads' banner (BannerView, AdSize, AdPosition): a banner is on screen from
// its load until it is destroyed; Live lists the banners not destroyed. No network.
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class BannerView
    {
        /// <summary>Banners created and not yet destroyed.</summary>
        public static readonly List<BannerView> Live = new List<BannerView>();

        readonly string adUnitId;
        readonly AdPosition position;
        bool loaded;

        public bool IsDestroyed { get; private set; }
        public bool IsShown { get { return loaded && !IsDestroyed; } }

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
            Live.Add(this);
        }

        /// <summary>Loads the banner, which then shows at its position.</summary>
        public void LoadAd(AdRequest request)
        {
            if (IsDestroyed || request == null) return;
            loaded = true;
            Debug.Log("AdMob: banner " + adUnitId + " shown at the " + position);
        }

        public void Destroy()
        {
            if (IsDestroyed) return;
            IsDestroyed = true;
            Live.Remove(this);
            Debug.Log("AdMob: banner " + adUnitId + " destroyed");
        }
    }
}
