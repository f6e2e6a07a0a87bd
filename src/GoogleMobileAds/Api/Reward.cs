using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Api {
    // Arguments for the admob reward has user earned reward event.
    public class Reward : EventArgs {
        /// <summary>
        /// Type stays null and Amount zero until the raiser sets them.
        /// </summary>
        public Reward() : base() { }

        // Type of the reward.
        public string Type { get; set; }

        // Amount of the reward.
        public double Amount { get; set; }
    }
}
