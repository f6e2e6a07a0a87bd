/*
 * Sets up Google Mobile Ads as soon as the component wakes, then keeps one interstitial and one
 * bottom smart banner for the rest of the game. InterYukle destroys any current interstitial
 * before it builds and loads a new one. InterCache reloads only when the current interstitial has
 * not finished loading. InterGoster shows it only once it is loaded. The banner methods share the
 * BannerAktif flag, so bannerGoster calls Show only after a hide or destroy has cleared it.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;

public class AdmobSC : MonoBehaviour
{
    /// <summary>
    /// When true, InterYukle and bannerYukle load the fixed ad unit strings instead of the
    /// configured ones.
    /// </summary>
    bool Test = false;
    BannerView bannerView;
    /// <summary>
    /// Set by bannerGoster and cleared by bannerGizle and bannerYoket, so repeated show calls do
    /// not call Show again.
    /// </summary>
    bool BannerAktif = false;
    InterstitialAd interstitial;
    public int ReklamSay = 1;




    void Awake ()
    {
        AdmobInitialize ();

    }

    public void AdmobInitialize ()
    {
        
        string appId = "YOUR_ADMOB_APP_ID";
        MobileAds.Initialize (appId);
        InterYukle ();
        bannerYukle ();
    }

    public void InterCache ()
    {
        Debug.Log ("Inter cache yap");

        // Before the first InterYukle there is no ad to refresh.
        if (interstitial == null) {
            return;
        }

        if (!interstitial.IsLoaded ()) {
            InterYukle ();
        }
    }

    public void InterGoster ()
    {

        if (interstitial == null) {
            Debug.Log ("Inters yok kii show");
            return;
        }


        if (interstitial.IsLoaded ()) {
            interstitial.Show ();
        }
    }


    public void InterYukle ()
    {
        // The old ad is released before the reference is overwritten, so only one interstitial
        // object is held.
        if (interstitial != null) {
            interstitial.Destroy ();
        }

        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        if (Test) {
            adUnitId = "ca-app-pub-3940256099942544/1033173712";
        }
        interstitial = new InterstitialAd (adUnitId);

        AdRequest request = new AdRequest.Builder ().Build ();
        interstitial.LoadAd (request);
    }

    public void bannerYukle ()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
        if (Test) {
            adUnitId = "ca-app-pub-3940256099942544/6300978111";
        }

        // A new BannerView is built on every call and replaces the stored reference.
        bannerView = new BannerView (adUnitId,AdSize.SmartBanner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder ().Build ();
        bannerView.LoadAd (request);


    }
    public void bannerYoket ()
    {
        BannerAktif = false;
        bannerView.Destroy ();
    }
    public void bannerGizle ()
    {
        BannerAktif = false;
        bannerView.Hide ();
    }

    public void bannerGoster ()
    {
        if (!BannerAktif) {
            BannerAktif = true;
            bannerView.Show ();
        }
    }


}
