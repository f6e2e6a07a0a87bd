/*
 * Declares app-wide ad settings: initialization by app ID, application volume, muting and iOS
 * pausing in background.
 */
namespace GoogleMobileAds.Common
{
    public interface IMobileAdsClient
    {
        void Initialize(string appId);

        void SetApplicationVolume(float volume);

        void SetApplicationMuted(bool muted);

        void SetiOSAppPauseOnBackground(bool pause);
    }
}
