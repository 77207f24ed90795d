namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    // This class handles initialization of the mobile ads SDK and allows global settings on the
    // MobileAds class.
    public interface IMobileAdsClient
    {
        void Initialize(string appId);

        /// <summary>
        /// Volume and mute are separate settings that apply across the whole app.
        /// </summary>
        void SetApplicationVolume(float volume);

        void SetApplicationMuted(bool muted);
    }
}
