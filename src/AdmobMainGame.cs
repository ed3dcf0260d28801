using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobMainGame : MonoBehaviour {

	BannerView bannerView;

	// Use this for initialization
	void Start () {
		// Banner is created when the scene starts, anchored to the screen bottom, and destroyed with
		// the scene.
		bannerView = new BannerView (
			"ca-app-pub-0000000000000000/0000000000",
			AdSize.Banner,
			AdPosition.Bottom);
		
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder ().Build();
		// Load the banner with the request.
		bannerView.LoadAd(request);
	}

	void OnDestroy () {
		bannerView.Destroy ();
	}
}
