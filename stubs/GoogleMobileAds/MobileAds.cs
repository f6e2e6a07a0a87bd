// Stand-in for the AdMob plug-in (not the ad service): no network and no real ads. A request loads
// at once, and each call prints one line, so a run shows what the game did with its ads. Only the
// members the game calls are here.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) => Debug.Log("Ads: initialised " + appId);
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        readonly string adUnitId;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId + " at " + position;
        }

        public void LoadAd(AdRequest request) => Debug.Log("Ads: banner loaded " + adUnitId);
        public void Show() => Debug.Log("Ads: banner shown");
        public void Hide() => Debug.Log("Ads: banner hidden");
        public void Destroy() => Debug.Log("Ads: banner destroyed");
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public bool IsLoaded() => loaded;

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Debug.Log("Ads: interstitial loaded " + adUnitId);
        }

        public void Show()
        {
            loaded = false;
            Debug.Log("Ads: interstitial shown");
        }

        public void Destroy()
        {
            loaded = false;
            Debug.Log("Ads: interstitial destroyed");
        }
    }

    /// <summary>A loaded custom native ad; the game only names the type.</summary>
    public class CustomNativeTemplateAd
    {
    }
}
