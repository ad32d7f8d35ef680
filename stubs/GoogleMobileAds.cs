// Stand-in for the Google Mobile Ads (AdMob) plugin: no network. An ad is ready once loaded,
// showing one writes a line and uses it up, and its callbacks come back as the SDK's do.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		/// <summary>Set by a test to leave AdMob with no ad.</summary>
		public static bool noFill;

		internal static void Reset()
		{
			noFill = false;
			RewardBasedVideoAd.instance = null;
		}

		public static void Initialize(string appId)
		{
			EngineHost.Log("AdMob initialized: " + appId);
		}
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	public class Reward : EventArgs
	{
		public string Type;
		public double Amount;
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition
	{
		Bottom,
	}

	public class BannerView
	{
		bool loaded;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			EngineHost.Log("AdMob banner loaded");
		}

		public void Show()
		{
			if (loaded)
			{
				EngineHost.Log("AdMob banner shown");
			}
		}

		public void Hide()
		{
			if (loaded)
			{
				EngineHost.Log("AdMob banner hidden");
			}
		}

		public void Destroy()
		{
			if (loaded)
			{
				loaded = false;
				EngineHost.Log("AdMob banner destroyed");
			}
		}
	}

	public class InterstitialAd
	{
		bool loaded;

		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd(string adUnitId)
		{
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded && !MobileAds.noFill;
		}

		/// <summary>
		/// OnAdClosed fires at once inside Show in this stub; the Google Mobile Ads SDK raises it
		/// later, when the user closes the full-screen ad.
		/// </summary>
		public void Show()
		{
			if (IsLoaded())
			{
				loaded = false;
				EngineHost.Log("AdMob interstitial shown");
				OnAdClosed?.Invoke(this, EventArgs.Empty);
			}
		}

		public void Destroy()
		{
			loaded = false;
		}
	}

	public class RewardBasedVideoAd
	{
		internal static RewardBasedVideoAd instance;
		bool loaded;

		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;

		public static RewardBasedVideoAd Instance
		{
			get { return instance ?? (instance = new RewardBasedVideoAd()); }
		}

		public void LoadAd(AdRequest request, string adUnitId)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded && !MobileAds.noFill;
		}

		/// <summary>
		/// Both the reward and the close fire at once inside Show, and the reward is always
		/// granted. The SDK raises them later, as the user watches and then closes the video.
		/// </summary>
		public void Show()
		{
			if (IsLoaded())
			{
				loaded = false;
				EngineHost.Log("AdMob rewarded video shown");
				OnAdRewarded?.Invoke(this, new Reward { Type = "Reward", Amount = 1 });
				OnAdClosed?.Invoke(this, EventArgs.Empty);
			}
		}
	}
}
