using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Api {
    // Arguments for custom native ad events.
    public class CustomNativeEventArgs : EventArgs {
        /// <summary>
        /// nativeAd stays null until whoever raises the event assigns it.
        /// </summary>
        public CustomNativeEventArgs() : base() { }

        // Resulting native ad.
        public CustomNativeTemplateAd nativeAd { get; set; }
    }
}
