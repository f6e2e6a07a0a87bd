namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native Ad types supported by the AdLoader.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// A native ad that is configured in the AdMob UI.
        /// </summary>
        CustomTemplate
    }
}
