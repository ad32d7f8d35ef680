/*
 * Checks the splash scene and the AdsNetwork calls that pick an ad network, reading results from
 * EngineHost.Output and PlayerPrefs. With the platform left unchanged, the Android ids are used.
 * NoFill marks networks as empty so that each following call shows which network the code falls
 * back to.
 */
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class SplashTests : GameTest
{
	[Fact]
	public void SplashWaitsFiveSecondsThenLoadsTheMenuAndItsAdsOpenStorePages()
	{
		// The splash's ad buttons open store pages while it waits. At 4.9 s it is still scene 0,
		// and by 5.1 s the menu is loaded.
		Run("click Ad1", "click Ad2", "click Ad3", "wait 4.9");
		Assert.True(Said("Open URL: https://play.google.com/store/apps/details?id=com.example.promo.first"));
		Assert.True(Said("Open URL: https://play.google.com/store/apps/details?id=com.example.promo.third"));
		Assert.Equal(0, SceneIndex);
		Run("wait 0.2");
		Assert.Equal(1, SceneIndex);
	}

	[Fact]
	public void AdsInitializeAndLoadOnAndroidAndTheBannerActs()
	{
		Run("wait 0.1");
		Assert.True(Said("AdMob initialized: ADMOB_APP_ID_ANDROID"));
		Assert.True(Said("Unity Ads initialized: UNITY_GAME_ID_ANDROID"));
		Assert.True(Said("AdMob banner loaded"));
		Run("banner show", "banner hide", "banner destroy");
		Assert.Equal(new[] { "AdMob banner shown", "AdMob banner hidden", "AdMob banner destroyed" }, EngineHost.Output.GetRange(EngineHost.Output.Count - 3, 3));
		AdsNetwork.ShowNonIncentiveAd("chartboost");
		Assert.Equal("Chartboost interstitial shown", Last);
	}

	[Fact]
	public void OffAndroidAndIosNothingLoadsOrShows()
	{
		// The platform is changed before the first wait, so no ad SDK starts and later show calls
		// write nothing.
		EngineHost.platform = RuntimePlatform.LinuxEditor;
		Run("wait 0.1");
		int lines = EngineHost.Output.Count;
		AdsNetwork.ShowNonIncentiveAd("admob");
		AdsNetwork.ShowIncentiveAd("unity");
		Assert.Equal(lines, EngineHost.Output.Count);
		Assert.DoesNotContain(EngineHost.Output, line => line.StartsWith("AdMob") || line.StartsWith("Unity Ads"));
	}

	[Fact]
	public void BackKeyShowsTheLoadedStartAppAdThenQuits()
	{
		// The first Escape shows the StartApp ad and keeps the app running; the second one quits.
		Run("key Escape");
		Assert.Equal("StartApp ad shown", Last);
		Assert.False(EngineHost.quit);
		Run("key Escape");
		Assert.True(EngineHost.quit);
	}

	static void NoFill(string shown)
	{
		// The flags are ORed, so a network marked empty stays empty for the rest of the test.
		MobileAds.noFill |= shown.StartsWith("AdMob");
		Advertisement.noFill |= shown.StartsWith("Unity");
		Chartboost.noFill |= shown.StartsWith("Chartboost");
	}

	[Theory]
	[InlineData("admob", "AdMob interstitial shown", "Unity Ads video shown", "Chartboost interstitial shown")]
	[InlineData("unity", "Unity Ads video shown", "AdMob interstitial shown", "Chartboost interstitial shown")]
	[InlineData("chartboost", "Chartboost interstitial shown", "AdMob interstitial shown", "Unity Ads video shown")]
	public void InterstitialsComeFromThePreferredNetworkThenFallBackInOrder(string priority, params string[] order)
	{
		// Marking each shown network empty makes the next call show the next network in order.
		// Once all three are empty, a call writes nothing.
		ToMenu();
		foreach (string shown in order)
		{
			AdsNetwork.ShowNonIncentiveAd(priority);
			Assert.Equal(shown, Last);
			NoFill(shown);
		}
		int lines = EngineHost.Output.Count;
		AdsNetwork.ShowNonIncentiveAd(priority);
		Assert.Equal(lines, EngineHost.Output.Count);
	}

	[Theory]
	[InlineData("admob", "AdMob rewarded video shown", "Unity Ads rewardedVideo shown", "Chartboost rewarded video shown")]
	[InlineData("unity", "Unity Ads rewardedVideo shown", "AdMob rewarded video shown", "Chartboost rewarded video shown")]
	[InlineData("chartboost", "Chartboost rewarded video shown", "AdMob rewarded video shown", "Unity Ads rewardedVideo shown")]
	public void RewardedVideosFallBackInOrderAndEachFinishedOnePaysOnce(string priority, params string[] order)
	{
		ToMenu();
		int paid = 0;
		foreach (string shown in order)
		{
			int lines = EngineHost.Output.Count;
			AdsNetwork.ShowIncentiveAd(priority);
			// Only the first line the call writes is compared. Each shown video must add exactly
			// 500 cash, and nothing once all networks are empty.
			Assert.Equal(shown, EngineHost.Output[lines]);
			paid += 500;
			Assert.Equal(paid, PlayerPrefs.GetInt("Cash", 0));
			NoFill(shown);
		}
		AdsNetwork.ShowIncentiveAd(priority);
		Assert.Equal(paid, PlayerPrefs.GetInt("Cash", 0));
	}

	[Fact]
	public void RemoveAdsStopsInterstitialsAndTheBanner()
	{
		PlayerPrefs.SetString("RemoveAds", "Yes");
		ToMenu();
		// With RemoveAds saved, the banner never loads and no network shows an interstitial.
		Assert.False(Said("AdMob banner loaded"));
		int lines = EngineHost.Output.Count;
		AdsNetwork.ShowNonIncentiveAd("admob");
		AdsNetwork.ShowNonIncentiveAd("unity");
		AdsNetwork.ShowNonIncentiveAd("chartboost");
		Assert.Equal(lines, EngineHost.Output.Count);
	}

	[Theory]
	[InlineData(ShowResult.Skipped)]
	[InlineData(ShowResult.Failed)]
	public void ASkippedOrFailedUnityVideoPaysNothing(ShowResult result)
	{
		ToMenu();
		// A skipped or failed result still writes the video line but pays nothing.
		Advertisement.viewerResult = result;
		Run("click GetReward");
		Assert.Equal("Unity Ads rewardedVideo shown", Last);
		Assert.Equal(0, PlayerPrefs.GetInt("Cash", 0));
	}
}
