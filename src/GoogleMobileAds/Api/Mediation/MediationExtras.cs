using System.Collections.Generic;

namespace GoogleMobileAds.Api.Mediation {

    /// <summary>
    /// The MediationExtras class is used for checking if
    /// NetworkExtras/MediationExtrasBuilder is valid
    /// which is required for Mediation api verification.
    /// </summary>
    public abstract class MediationExtras {
        /// <summary>
        /// The name of the MediationExtrasBuilder that
        /// implements MediationExtras for Android
        /// </summary>
        public abstract string AndroidMediationExtraBuilderClassName { get; }

        /// <summary>
        /// The name of the MediationExtrasBuilder that
        /// implements MediationExtras for iOS
        /// </summary>
        public abstract string IOSMediationExtraBuilderClassName { get; }

        /// <summary>
        /// Extras starts empty, so callers can add entries without a null check.
        /// </summary>
        public MediationExtras() {
            this.Extras = new Dictionary<string, string>();
        }

        /// <summary>
        /// Only subclasses can replace the dictionary; anyone holding it can still change its
        /// entries.
        /// </summary>
        public Dictionary<string, string> Extras { get; protected set; }
    }
}
