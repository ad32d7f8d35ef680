/*
 * Sets up three ad providers (AdMob, Unity Ads and Chartboost) and lets any screen show an
 * interstitial or a rewarded video by naming which provider to try first. Awake copies the IDs for
 * the running platform into static fields, and Start uses those IDs to initialize and preload
 * every provider. The ad objects and IDs are static, so the static Show methods work only after
 * Start has assigned them. A completed reward from any provider is passed to the static
 * IncentiveAdReward event, and each subscriber decides what to grant. AdMob ads reload themselves
 * after they close, so one stays ready for the next show.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using ChartboostSDK;

public class AdsNetwork : MonoBehaviour 
{
	/// <summary>
	/// Active IDs for the running platform. Awake fills them from the _Android or _iOS fields, and
	/// on any other platform they stay unset.
	/// </summary>
	private static string admobAppId;
	private static string admobBannerId;
	private static string admobInterstitialId;
	private static string admobRewardedVideolId;

	private static string unityGameId;

	/// <summary>
	/// Per-platform AdMob IDs. Awake copies one set into the static fields above.
	/// </summary>
	private string admobAppId_Android =  "ADMOB_APP_ID_ANDROID";
	private string admobBannerId_Android = "ADMOB_BANNER_ID_ANDROID";
	private string admobInterstitialId_Android = "ADMOB_INTERSTITIAL_ID_ANDROID";
	private string admobRewardedVideolId_Android = "ADMOB_REWARDED_VIDEO_ID_ANDROID";
	private string admobAppId_iOS = "";
	private string admobBannerId_iOS = "";
	private string admobInterstitialId_iOS = "";
	private string admobRewardedVideolId_iOS = "";

	private static string unityGameId_Android = "UNITY_GAME_ID_ANDROID";
	private static string unityGameId_iOS = "";

	/// <summary>
	/// Static so the static Show, Hide and Destroy methods can reach them. The load methods called
	/// from Start assign them.
	/// </summary>
	private static BannerView bannerView;
	private static InterstitialAd admobInterstitial;
	private static RewardBasedVideoAd admobRewardedVideo;

	public delegate void AdReward(); // delegate
	/// <summary>
	/// Raised by all three reward handlers. It is checked for null before each raise because it has
	/// no delegate when nothing is subscribed.
	/// </summary>
	public static event AdReward IncentiveAdReward; // event

	/// <summary>
	/// Unity calls Awake before Start, so the IDs are in place before Start uses them to load ads.
	/// </summary>
	void Awake ()
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			admobAppId = admobAppId_Android;
			admobBannerId = admobBannerId_Android;
			admobInterstitialId = admobInterstitialId_Android;
			admobRewardedVideolId = admobRewardedVideolId_Android;

			unityGameId = unityGameId_Android;
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			admobAppId = admobAppId_iOS;
			admobBannerId = admobBannerId_iOS;
			admobInterstitialId = admobInterstitialId_iOS;
			admobRewardedVideolId = admobRewardedVideolId_iOS;

			 unityGameId = unityGameId_iOS;
		}
	}

	void Start () 
	{
		// Ads are set up only on Android or iOS devices. The static Show methods use the same
		// platform check, so they do nothing elsewhere.
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// AdMob is initialized with the app ID before any AdMob ad is requested.
			InitializeAdmob();
			LoadAdmobBanner();
			LoadAdmobInterstitial();
			LoadAdmobRewardedVideo();

			InitializeUnityAdvertisement();

			CacheChartboostInterstitial();
			CacheChartboostRewardedVideo();
			SetupChartboostDelegate();
		}
	}

	/// <summary>
	/// Admob Ads
	/// </summary>
	private void InitializeAdmob()
	{
		MobileAds.Initialize(admobAppId);
	}

	private void LoadAdmobBanner()
	{
		// The banner is created only while the RemoveAds preference is "No", which is also the
		// default when the key is missing.
		if(PlayerPrefs.GetString("RemoveAds", "No").Equals("No"))
		{
			bannerView = new BannerView(admobBannerId, AdSize.SmartBanner, AdPosition.Bottom);

			AdRequest request = new AdRequest.Builder()
				.Build();

			bannerView.LoadAd(request);
		}
	}

	public static void ShowAdmobBanner()
	{
		bannerView.Show();
	}

	public static void HideAdmobBanner()
	{
		bannerView.Hide();
	}

	public static void DestroyAdmobBanner()
	{
		bannerView.Destroy();
	}

	private void LoadAdmobInterstitial()
	{
		// A new InterstitialAd is built on each load, and the close handler is attached to that
		// new instance.
		admobInterstitial = new InterstitialAd(admobInterstitialId);
		
		AdRequest request = new AdRequest.Builder()
			.Build();
		
		admobInterstitial.LoadAd(request);

		admobInterstitial.OnAdClosed += HandleAdmobInterstitialOnAdClosed;
	}

	/// <summary>
	/// After an interstitial closes, it is destroyed and a fresh one is requested, so a later
	/// ShowNonIncentiveAd can find one loaded.
	/// </summary>
	private void HandleAdmobInterstitialOnAdClosed(object sender, EventArgs args)
	{
		admobInterstitial.Destroy();
		LoadAdmobInterstitial();
	}

	private void LoadAdmobRewardedVideo()
	{
		// RewardBasedVideoAd.Instance is a single shared object, so handlers stay attached across
		// reloads. The -= lines before the += lines keep each handler attached once, even though
		// this method runs again after every close.
		admobRewardedVideo = RewardBasedVideoAd.Instance;
		
		AdRequest request = new AdRequest.Builder()
			.Build();
		
		admobRewardedVideo.LoadAd(request, admobRewardedVideolId);

		admobRewardedVideo.OnAdRewarded -= HandleAdmobVideoOnAdRewarded;
		admobRewardedVideo.OnAdClosed -= HandleAdmobRewardedVideoOnAdClosed;
		admobRewardedVideo.OnAdRewarded += HandleAdmobVideoOnAdRewarded; 
		admobRewardedVideo.OnAdClosed += HandleAdmobRewardedVideoOnAdClosed;
	}

	private void HandleAdmobRewardedVideoOnAdClosed(object sender, EventArgs args)
	{
		LoadAdmobRewardedVideo();
	}

	/// <summary>
	/// Unity Ads
	/// </summary>
	private void InitializeUnityAdvertisement()
	{
		if(Advertisement.isSupported)
		{ 
			// The second argument turns Unity Ads test mode off.
			Advertisement.Initialize(unityGameId, false);
		}
	}

	/// <summary>
	/// Chartboost Ads
	/// </summary>
	private void CacheChartboostInterstitial()
	{
		// Both Chartboost caches use the HomeScreen location, and the show calls check that same
		// location.
		Chartboost.cacheInterstitial(CBLocation.HomeScreen);
	}
	
	private void CacheChartboostRewardedVideo()
	{
		Chartboost.cacheRewardedVideo(CBLocation.HomeScreen);
	}
	
	private void SetupChartboostDelegate()
	{
		Chartboost.didCompleteRewardedVideo += HandleChartboostVideoReward;
	}

	/// <summary>
	/// Show Non Incentive Ads based upon priority
	/// </summary>
	/// <param name="priority">Priority.</param>
	public static void ShowNonIncentiveAd(string priority)
	{
		// The priority string picks which provider is tried first. The other two follow as
		// fallbacks, for example "unity" tries Unity Ads, then AdMob, then Chartboost. If the
		// priority is unknown or no provider is ready, nothing is shown.
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if(PlayerPrefs.GetString("RemoveAds", "No").Equals("No"))
			{
				if(priority.Equals("admob"))
				{
					if (admobInterstitial.IsLoaded()) 
					{
						admobInterstitial.Show();
					}
					else if (Advertisement.IsReady())
					{
						// This shows the default placement with no result callback, so it never
						// grants a reward.
						Advertisement.Show();
					}
					else if (Chartboost.hasInterstitial(CBLocation.HomeScreen))
					{
						Chartboost.showInterstitial(CBLocation.HomeScreen);
					}
				}
				else if(priority.Equals("unity"))
				{
					if (Advertisement.IsReady())
					{
						Advertisement.Show();
					}
					else if (admobInterstitial.IsLoaded())
					{
						admobInterstitial.Show();
					}
					else if (Chartboost.hasInterstitial(CBLocation.HomeScreen))
					{
						Chartboost.showInterstitial(CBLocation.HomeScreen);
					}
				}
				else if(priority.Equals("chartboost"))
				{
					if (Chartboost.hasInterstitial(CBLocation.HomeScreen))
					{
						Chartboost.showInterstitial(CBLocation.HomeScreen);
					}
					else if (admobInterstitial.IsLoaded()) 
					{
						admobInterstitial.Show();
					}
					else if (Advertisement.IsReady())
					{
						Advertisement.Show();
					}
				}
			}
		}
	}

	/// <summary>
	/// Show Incentive(Rewarded Video) Ads based upon priority
	/// </summary>
	/// <param name="priority">Priority.</param>
	public static void ShowIncentiveAd(string priority)
	{
		// Rewarded videos ignore the RemoveAds preference. The fallback order follows the same
		// pattern as ShowNonIncentiveAd, but with each provider's rewarded format.
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if(priority.Equals("admob"))
			{
				if (admobRewardedVideo.IsLoaded()) 
				{
					admobRewardedVideo.Show();
				}
				else if (Advertisement.IsReady("rewardedVideo"))
				{
					ShowOptions options = new ShowOptions();
					// This callback routes the Unity Ads result to HandleUnityAdvertisementReward,
					// the only place a Unity reward is granted.
					options.resultCallback = HandleUnityAdvertisementReward;
					Advertisement.Show("rewardedVideo", options);
				}
				else if (Chartboost.hasRewardedVideo(CBLocation.HomeScreen))
				{
					Chartboost.showRewardedVideo(CBLocation.HomeScreen);
				}
			}
			
			if(priority.Equals("unity"))
			{
				if (Advertisement.IsReady("rewardedVideo"))
				{
					ShowOptions options = new ShowOptions();
					options.resultCallback = HandleUnityAdvertisementReward;
					Advertisement.Show("rewardedVideo", options);
				}
				else if (admobRewardedVideo.IsLoaded()) 
				{
					admobRewardedVideo.Show();
				}
				else if (Chartboost.hasRewardedVideo(CBLocation.HomeScreen))
				{
					Chartboost.showRewardedVideo(CBLocation.HomeScreen);
				}
			}
			else if(priority.Equals("chartboost"))
			{
				if (Chartboost.hasRewardedVideo(CBLocation.HomeScreen))
				{
					Chartboost.showRewardedVideo(CBLocation.HomeScreen);
				}
				else if (admobRewardedVideo.IsLoaded()) 
				{
					admobRewardedVideo.Show();
				}
				else if (Advertisement.IsReady("rewardedVideo"))
				{
					ShowOptions options = new ShowOptions();
					options.resultCallback = HandleUnityAdvertisementReward;
					Advertisement.Show("rewardedVideo", options);
				}
			}
		}
	}

	private void HandleAdmobVideoOnAdRewarded(object sender, Reward args)
	{
		// The reward type and amount are only logged. Subscribers get no arguments and choose
		// their own reward.
		string type = args.Type;
		double amount = args.Amount;
		print("HandleRewardBasedVideoRewarded event received for "
		                + amount.ToString() + " " + type);

		if(IncentiveAdReward != null)
		{
			IncentiveAdReward();
		}
	}

	private static void HandleUnityAdvertisementReward(ShowResult showResult)
	{
		switch (showResult)
		{
		// Only a finished view raises the reward. Skipped and Failed results grant nothing.
		case ShowResult.Finished:
			if(IncentiveAdReward != null)
			{
				IncentiveAdReward();
			}
			break;
			
		case ShowResult.Skipped:
			break;
			
		case ShowResult.Failed:
			break;
		}
	}

	private static void HandleChartboostVideoReward(CBLocation location, int reward)
	{
		// The location and reward amount are ignored, and the event is raised the same way as for
		// the other providers.
		if(IncentiveAdReward != null)
		{
			IncentiveAdReward();
		}
	}
}
