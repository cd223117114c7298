using UnityEngine;
using GoogleMobileAds.Api;

public class Ad : MonoBehaviour {
	private BannerView bannerView;
	
	// Use this for initialization
	public void Start () {
		string appId="YOUR_ADMOB_APP_ID";
		// The SDK is initialized before the banner is requested so the load happens after setup.
		MobileAds.Initialize(appId);
		RequestBanner();
	}
	private void RequestBanner()
    {
        string adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";

        // Create a 320x50 banner at the top of the screen.
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
    }
}
