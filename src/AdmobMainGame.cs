using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobMainGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Banner is created once when the scene starts and anchored to the screen bottom.
		BannerView bannerView = new BannerView (
			"ca-app-pub-0000000000000000/0000000000",
			AdSize.Banner,
			AdPosition.Bottom);
		
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder ().Build();
		// Load the banner with the request.
		bannerView.LoadAd(request);
	}
}
