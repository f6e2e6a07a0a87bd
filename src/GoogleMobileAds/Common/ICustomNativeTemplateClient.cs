using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform-side access to one loaded custom template ad. Text and image lookups take names
    /// from GetAvailableAssetNames and can return null, so check every result. PerformClick and
    /// RecordImpression report events for the ad, so call each only when the real tap or display
    /// happens, and not speculatively or more than once per event.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Returns the tmeplate ID used to configure this native ad.
        /// </summary>
        string GetTemplateId();

        /// <summary>
        /// Returns the image content for a specific field as a byte array.
        /// Returns null if no image is associated with key, or if the underlying 
        /// query call timed out. Your app should only call this on image asset 
        /// keys that exist in the return value to GetAvailableAssetKeys.
        /// </summary>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Returns a list of all available asset keys that are associated with 
        /// data or images returned by this object. Your app can then query for
        /// the data or images by using GetText or GetImageByteArray.
        /// </summary>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Returns the string content for a specific field. Returns null if 
        /// no string is associated with key, or if the underlying query call 
        /// timed out. Your app should only call this on keys that exist in the
        /// return value to GetAvailableAssetKeys.
        /// </summary>
        string GetText(string key);

        /// <summary>
        /// Fires off a click event for a given field. This method should always be
        /// called in response to a human tapping on a custom element inside the
        /// native ad.
        /// </summary>
        void PerformClick(string assetName);

        /// <summary>
        /// Your app should call this method when it determines that a native ad 
        /// has been served. It can do this by comparing
        /// CustomNativeTemplateAd.AdTypeName with
        /// AdLoader.CustomNativeTemplateClickHandler.
        /// </summary>
        void RecordImpression();
    }
}
