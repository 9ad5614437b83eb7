using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The main camera's ads: a banner at the bottom of the screen and an interstitial between games.
/// The ad unit ids are placeholders.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public BannerView bannerView;
	InterstitialAd interstitial;

	public void RequestBanner()
	{
		bannerView = new BannerView("BANNER_AD_UNIT_ID", AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd(new AdRequest());
	}

	public void RequestInterstitial()
	{
		interstitial = new InterstitialAd("INTERSTITIAL_AD_UNIT_ID");
		interstitial.LoadAd(new AdRequest());
	}

	/// <summary>
	/// Shows the interstitial once it has been requested and has loaded; before a game starts
	/// there is none.
	/// </summary>
	public void ShowInterstitial()
	{
		if(interstitial != null && interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}
}
