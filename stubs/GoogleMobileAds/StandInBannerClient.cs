// Stand-in for the ad service behind a banner: no network. It keeps the banner's unit id, size and
// position, and prints one line when a request is loaded into it and one when it is destroyed.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {

	internal class StandInBannerClient : IGoogleMobileAdsBannerClient {

		string adUnitId;
		AdSize adSize;
		AdPosition position;

		public void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position) {
			this.adUnitId = adUnitId;
			this.adSize = adSize;
			this.position = position;
		}

		public void LoadAd (AdRequest request) {
			Console.WriteLine ("banner: " + adUnitId + " " + adSize.width + "x" + adSize.height + " at " + position + ", request loaded");
		}

		// Nothing is drawn, so there is nothing to show or hide.
		public void ShowBannerView () {
		}

		public void HideBannerView () {
		}

		public void DestroyBannerView () {
			Console.WriteLine ("banner: " + adUnitId + " destroyed");
		}
	}
}
