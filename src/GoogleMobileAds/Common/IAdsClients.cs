/*
 * Internal contracts for platform-specific ad code: a listener that receives ad lifecycle events,
 * and separate banner and interstitial clients that are created with an ad unit id, loaded with an
 * AdRequest, shown and then destroyed.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IAdListener
    {
        #region Callbacks

        void FireAdLoaded();
        
        void FireAdFailedToLoad(string message);
        
        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();

        #endregion
    }

    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creation fixes the unit id, size and screen edge, and LoadAd then requests content for
        /// that view.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }

    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }

}
