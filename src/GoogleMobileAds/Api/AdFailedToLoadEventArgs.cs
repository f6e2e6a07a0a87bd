using System;

namespace GoogleMobileAds.Api {
    // Arguments for the admob ad failed to load event.
    public class AdFailedToLoadEventArgs : EventArgs {
        /// <summary>
        /// Message stays null until whoever raises the event sets it.
        /// </summary>
        public AdFailedToLoadEventArgs() : base() { }

        // Description of the error that occurred.
        public string Message { get; set; }
    }
}
