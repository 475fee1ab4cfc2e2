// Stand-in for the Google Mobile Ads Unity plug-in: no network; a requested ad is loaded at once,
// showing it writes that the ad for its unit is shown to the console, and destroying it unloads it.
using System;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request) { loaded = true; }

        public bool IsLoaded() { return loaded; }

        public void Destroy() { loaded = false; }

        public void Show() { Console.WriteLine("Interstitial ad for unit " + adUnitId + " is shown"); }
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }
}
