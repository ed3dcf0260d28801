// Stand-in for the ad service behind a banner: no network. It keeps the banner's unit id, size and
// position, and prints one line when a request is loaded into it.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {

	internal class StandInBannerClient : IGoogleMobileAdsBannerClient {

		string adUnitId;
		AdSize adSize;
		AdPosition position;
		bool shown;

		public void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position) {
			this.adUnitId = adUnitId;
			this.adSize = adSize;
			this.position = position;
			shown = true;
		}

		public void LoadAd (AdRequest request) {
			Console.WriteLine ("banner: " + adUnitId + " " + adSize.width + "x" + adSize.height + " at " + position + (shown ? "" : " (hidden)") + ", request loaded");
		}

		public void ShowBannerView () {
			shown = true;
		}

		public void HideBannerView () {
			shown = false;
		}

		public void DestroyBannerView () {
			adUnitId = null;
		}
	}
}
