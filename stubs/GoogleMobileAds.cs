// Stand-in for the Google Mobile Ads SDK (its ApiTypes.cs stays in src/): no ad service is rebuilt and
// there is no network. A load that was asked for counts as done, so a handler attached to OnAdLoaded
// after LoadAd hears it; Show says on the console that the ad was shown. It is compiled into the game's
// assembly, beside the SDK's ApiTypes.cs whose AdPosition it takes.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public const string TestDeviceSimulator = "SIMULATOR";

        public class Builder
        {
            public Builder AddTestDevice(string deviceId) => this;
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public abstract class Ad
    {
        EventHandler<EventArgs> loaded;
        bool done;

#pragma warning disable 67 // nothing fails to load here
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
#pragma warning restore 67

        public event EventHandler<EventArgs> OnAdLoaded
        {
            add { loaded += value; if (done) value(this, EventArgs.Empty); }
            remove { loaded -= value; }
        }

        public void LoadAd(AdRequest request)
        {
            done = true;
            loaded?.Invoke(this, EventArgs.Empty);
        }
    }

    public class BannerView : Ad
    {
        public BannerView(string adUnitId, AdSize size, AdPosition position) { }
    }

    public class InterstitialAd : Ad
    {
        public InterstitialAd(string adUnitId) { }
        public void Show() => Debug.Log("ad: interstitial shown");
    }
}
