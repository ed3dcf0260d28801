// Stand-in for the Google Mobile Ads Unity plugin's banner API (BannerView, AdSize, AdRequest),
// written from the game's calls. It hands each call on to the ad service's stand-in below.
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api {

	public class BannerView {

		IGoogleMobileAdsBannerClient client = new StandInBannerClient ();

		public BannerView (string adUnitId, AdSize adSize, AdPosition position) {
			client.CreateBannerView (adUnitId, adSize, position);
		}

		public void LoadAd (AdRequest request) {
			client.LoadAd (request);
		}

		public void Destroy () {
			client.DestroyBannerView ();
		}
	}

	public class AdSize {

		public static readonly AdSize Banner = new AdSize (320, 50);

		public int width, height;

		public AdSize (int width, int height) {
			this.width = width;
			this.height = height;
		}
	}

	public class AdRequest {

		public class Builder {
			public AdRequest Build () {
				return new AdRequest ();
			}
		}
	}
}
