/*
 * Keeps one ad manager alive across scene loads and forwards ad calls to the SDK chosen in SdkNe.
 * The first instance registers itself in the static instance and persists. Any later copy destroys
 * itself before creating anything. Awake creates a persistent "AdsGO" object with the matching SDK
 * component, and that component's own Awake runs at that moment. Each public method acts only when
 * SdkNe is Admob, and the ChartBoost branches do nothing.
 */
using System;
using UnityEngine;

public class AdsCenter : MonoBehaviour
{
    public AdSDKs SdkNe;
    public static AdsCenter instance { get; set; }
    GameObject go;
    void Awake ()
    {

        // The early return stops a duplicate from creating a second AdsGO and a second SDK setup.
        if (instance != null) {
            Debug.Log ("ADS game Object zaten var");
            Destroy (this.gameObject);
            return;
        } else {
            instance = this;

            DontDestroyOnLoad (this.gameObject);

        }
        if (SdkNe == AdSDKs.Admob) {
            // Adding AdmobSC through the constructor runs its Awake at once, so the ads start
            // loading here.
            go = new GameObject ("AdsGO", typeof (AdmobSC));
            DontDestroyOnLoad (go);

        }
        if (SdkNe == AdSDKs.ChartBoost) {
            go = new GameObject ("AdsGO", typeof (ChartbSC));
            DontDestroyOnLoad (go);
        }
        Debug.Log ("ADS Awake" + Time.deltaTime);

    }

    public void BannerYoket ()
    {
        if (SdkNe == AdSDKs.Admob) {
            // The component is looked up on every call; go exists whenever SdkNe is Admob, because
            // Awake created it.
            go.GetComponent<AdmobSC> ().bannerYoket ();
        }
    }

    public void BannerYukle ()
    {
        if (SdkNe == AdSDKs.Admob) {
            go.GetComponent<AdmobSC> ().bannerYukle ();
        }
    }

    public void BannerGizle ()
    {
        if (SdkNe == AdSDKs.Admob) {
            go.GetComponent<AdmobSC> ().bannerGizle ();
        }
    }
    public void BannerGoster ()
    {
        if (SdkNe == AdSDKs.Admob) {


            go.GetComponent<AdmobSC> ().bannerGoster ();
        }
    }

    public void InterCache ()
    {
        if (SdkNe == AdSDKs.Admob) {
            go.GetComponent<AdmobSC> ().InterCache ();
        }
    }

    public void InterYukle ()
    {


        if (SdkNe == AdSDKs.Admob) {
            go.GetComponent<AdmobSC> ().InterYukle ();

        }

        if (SdkNe == AdSDKs.ChartBoost) {

        }
    }

    public void InterGoster ()
    {

        if (SdkNe == AdSDKs.Admob) {
            go.GetComponent<AdmobSC> ().InterGoster ();

        }

        if (SdkNe == AdSDKs.ChartBoost) {

        }
    }

    /// <summary>
    /// Selects which component AdsCenter attaches and which branches its methods take.
    /// </summary>
    public enum AdSDKs
    {
        Admob,
        ChartBoost

    }
}
