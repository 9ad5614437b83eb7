// Stand-in for the Google Mobile Ads plug-in's API and its native SDK: only the members that the
// game calls. It reaches no network: a load succeeds at once, and each load, show or hide prints
// one line.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest {}

	public class BannerView
	{
		readonly IGoogleMobileAdsBannerClient client = new AdClient();

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			client.CreateBannerView(adUnitId, adSize, position);
		}

		public void LoadAd(AdRequest request)
		{
			client.LoadAd(request);
		}

		public void Show()
		{
			client.ShowBannerView();
		}

		public void Hide()
		{
			client.HideBannerView();
		}
	}

	public class InterstitialAd
	{
		readonly IGoogleMobileAdsInterstitialClient client = new AdClient();

		public InterstitialAd(string adUnitId)
		{
			client.CreateInterstitialAd(adUnitId);
		}

		public void LoadAd(AdRequest request)
		{
			client.LoadAd(request);
		}

		public bool IsLoaded()
		{
			return client.IsLoaded();
		}

		public void Show()
		{
			client.ShowInterstitial();
		}
	}
}

namespace GoogleMobileAds.Common
{
	/// <summary>
	/// The native SDK's side of one banner or interstitial.
	/// </summary>
	class AdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		string kind;
		bool loaded;

		public void CreateBannerView(string adUnitId, Api.AdSize adSize, Api.AdPosition position)
		{
			kind = "banner";
		}

		public void CreateInterstitialAd(string adUnitId)
		{
			kind = "interstitial";
		}

		public void LoadAd(Api.AdRequest request)
		{
			loaded = true;
			Print("loaded");
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void ShowBannerView()
		{
			Print("shown");
		}

		public void HideBannerView()
		{
			Print("hidden");
		}

		public void ShowInterstitial()
		{
			Print("shown");
		}

		public void DestroyBannerView()
		{
			loaded = false;
		}

		public void DestroyInterstitial()
		{
			loaded = false;
		}

		void Print(string what)
		{
			Console.WriteLine("ad " + kind + " " + what);
		}
	}
}
