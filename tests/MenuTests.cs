/*
 * Drives the menu scene through button clicks, the slider, keys and timed waits once the splash
 * has handed over. Checks come from UI labels, which objects are active, saved PlayerPrefs and the
 * lines in EngineHost.Output. Each test seeds PlayerPrefs before reaching the menu so the screens
 * start from those values. Purchases succeed only after UnityPurchasing.PayForTest.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Prefix of the line written when a store page opens; the tests append the page path and
	/// compare whole lines.
	/// </summary>
	const string Store = "Open URL: https://play.google.com/store/apps/";

	static AudioSource Audio(string name)
	{
		return GameObject.Find(name).GetComponent<AudioSource>();
	}

	/// <summary>
	/// Star n sits at child n + 1, after child 0, which shows only on locked missions, and child 1,
	/// which marks the selected mission; StarOf("2", 3) reads child 4.
	/// </summary>
	static Sprite StarOf(string mission, int star)
	{
		return Child(mission, star + 1).GetComponent<Image>().sprite;
	}

	[Fact]
	public void MainMenuShowsTotalsEquipsTheFirstWeaponAndOpensEachScreen()
	{
		PlayerPrefs.SetInt("Gold", 120);
		PlayerPrefs.SetInt("Cash", 3400);
		// A 5.2 s wait passes the splash. The seeded totals must show unchanged, and weapon 1 must
		// be unlocked and equipped with no purchase.
		Run("wait 5.2");
		Assert.Equal("120", Label("Gold"));
		Assert.Equal("3400", Label("Cash"));
		Assert.Equal("Unlocked", PlayerPrefs.GetString("Weapon1", "Locked"));
		Assert.Equal(1, PlayerPrefs.GetInt("WeaponId", 0));
		// Shop and Get both open the Store. MainMenu must be hidden while any of these screens is
		// up.
		foreach ((string button, string screen) in new[] { ("Play", "LevelSelection"), ("Setting", "Settings"), ("Weapon", "WeaponSelection"), ("Shop", "Store"), ("Get", "Store"), ("Exit", "ExitMenu") })
		{
			Run("click " + button);
			Assert.True(IsActive(screen));
			Assert.False(IsActive("MainMenu"));
			Run("click Back");
			Assert.True(IsActive("MainMenu"));
		}
	}

	[Fact]
	public void MainMenuRewardsAVideoWithCashAndLinksToTheStore()
	{
		ToMenu();
		// One rewarded video pays 500 cash from a zero balance. Icon's store page must be the last
		// line written.
		Run("click GetReward", "click Ad1", "click Ad2", "click Ad3", "click More", "click Rate", "click Icon");
		Assert.Equal("500", Label("Cash"));
		Assert.True(Said(Store + "details?id=com.example.promo.second"));
		Assert.True(Said(Store + "developer?id=Example+Studio"));
		Assert.True(Said(Store + "details?id=com.example.shooter.game"));
		Assert.Equal(Store + "details?id=com.example.shooter.two", Last);
	}

	[Fact]
	public void EscapeOpensTheExitDialogWithAChartboostAd()
	{
		ToMenu();
		// Escape on the menu acts as the Exit button and also shows a Chartboost interstitial.
		Run("key Escape");
		Assert.True(IsActive("ExitMenu"));
		Assert.False(IsActive("MainMenu"));
		Assert.True(Said("Chartboost interstitial shown"));
	}

	[Fact]
	public void BlockAdsHidesOnceRemoveAdsIsBought()
	{
		ToMenu();
		// Without PayForTest the remove-ads purchase does not go through, so the button stays
		// visible.
		Run("click BlockAds", "wait 0.1");
		Assert.True(IsActive("BlockAds"));
		UnityPurchasing.PayForTest();
		Run("click BlockAds", "wait 0.1");
		Assert.Equal("Yes", PlayerPrefs.GetString("RemoveAds", "No"));
		Assert.False(IsActive("BlockAds"));
	}

	[Fact]
	public void ExitDialogReturnsQuitsRewardsAndLinks()
	{
		PlayerPrefs.SetInt("Gold", 7);
		ToMenu();
		Run("click Exit");
		Assert.Equal("7", Label("Gold"));
		// The exit dialog has its own totals, reward and link buttons. No returns to the menu, and
		// Yes sets EngineHost.quit.
		Run("click GetReward", "click Ad1", "click More");
		Assert.Equal("500", Label("Cash"));
		Assert.True(Said(Store + "details?id=com.example.shooter.one"));
		Run("click Get");
		Assert.True(IsActive("Store"));
		Run("click Back", "click No");
		Assert.True(IsActive("MainMenu"));
		Run("click Exit", "click Yes");
		Assert.True(EngineHost.quit);
	}

	[Fact]
	public void SettingsShowAndSaveSensitivityMusicAndSound()
	{
		ToMenu();
		Run("click Setting");
		// Each music and sound pair shows the current state by disabling its own button. With
		// nothing saved, music is on and the slider reads 50%.
		Assert.Equal("50%", Label("SensitivityValue"));
		Assert.False(Interactable("MusicOn"));
		Assert.True(Interactable("MusicOff"));
		// Reopening Settings shows that the slider value 0.8 was saved as 0.8 and is displayed as
		// 80%.
		Run("slide Sensitivity 0.8", "click MusicOff", "click SoundOff", "click Back", "click Setting");
		Assert.Equal("80%", Label("SensitivityValue"));
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("Sensitivity", 0));
		Assert.Equal("Off", PlayerPrefs.GetString("Music", "On"));
		Assert.True(Interactable("MusicOn"));
		Assert.False(Interactable("MusicOff"));
		Assert.True(Interactable("SoundOn"));
		Assert.False(Interactable("SoundOff"));
		// Back from a Store opened in Settings lands on Settings, not on the menu.
		Run("click GetReward", "click Get", "click Back");
		Assert.True(IsActive("Settings"));
		Assert.Equal("500", Label("Cash"));
	}

	[Fact]
	public void LevelSelectionOpensUnlockedMissionsWithTheirStarsAndSelectsTheHighest()
	{
		// Missions 1, 2 and 25 hold 3 + 2 + 3 = 8 stars, out of 90, which is 30 missions times
		// three. Stars25 counts even though mission 25 is locked.
		PlayerPrefs.SetInt("UnlockedLevels", 7);
		PlayerPrefs.SetInt("Stars1", 3);
		PlayerPrefs.SetInt("Stars2", 2);
		PlayerPrefs.SetInt("Stars25", 3);
		ToMenu();
		Run("click Play");
		Assert.Equal("8/90", Label("Stars"));
		Assert.False(Child("7", 0).activeSelf);
		Assert.True(Child("8", 0).activeSelf);
		Assert.Equal("GoldStar", StarOf("2", 2).name);
		Assert.Equal("EmptyStar", StarOf("2", 3).name);
		Assert.True(Child("7", 1).activeSelf);
		// Opening the screen selects the highest unlocked mission, 7, and saves it as LevelId.
		Assert.Equal("MISSION 7", Label("LevelNumber"));
		Assert.Equal("+200", Label("GoldReward"));
		Assert.Equal("ACCOMPLISH WITH TIME ≥ 40S", Label("Star3Condition"));
		Assert.Equal(7, PlayerPrefs.GetInt("LevelId", 0));
		// Clicking mission 3 moves both the selection mark and LevelId. Play then opens the
		// loading panel and shows an AdMob interstitial.
		Run("click 3");
		Assert.False(Child("7", 1).activeSelf);
		Assert.True(Child("3", 1).activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("LevelId", 0));
		Run("click Play");
		Assert.True(IsActive("LoadingPanel"));
		Assert.False(IsActive("LevelSelection"));
		Assert.Equal("AdMob interstitial shown", Last);
	}

	[Fact]
	public void ALockedMissionShowsItsTermsAndTurnsPlayOff()
	{
		ToMenu();
		// With the default progress, mission 9 is locked. Its terms still show, but LevelId stays
		// 1 and Play is disabled and does nothing.
		Run("click Play", "click 9");
		Assert.Equal("MISSION 9", Label("LevelNumber"));
		Assert.False(Interactable("Play"));
		Assert.False(Child("9", 1).activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelId", 0));
		Run("click Play");
		Assert.True(IsActive("LevelSelection"));
		Run("click 1");
		Assert.True(Interactable("Play"));
	}

	[Fact]
	public void ObjectiveIsTypedALetterATenthWithABeepWhileSoundIsOn()
	{
		ToMenu();
		// The first letter appears at once, then one more every 0.1 s, each with a beep. At 0.25 s
		// there are three letters and three beeps. With Sound off the typing continues to five
		// letters by 0.45 s but adds no beep.
		Run("click Play", "wait 0.05");
		Assert.Equal("S", Label("Objective"));
		Run("wait 0.2");
		Assert.Equal("SOL", Label("Objective"));
		Assert.Equal(3, Audio("LevelSelection").oneShots);
		PlayerPrefs.SetString("Sound", "Off");
		Run("wait 0.2");
		Assert.Equal("SOLDI", Label("Objective"));
		Assert.Equal(3, Audio("LevelSelection").oneShots);
	}

	[Fact]
	public void ArrowsPageThroughSixPagesAndTheRightOneHidesOnTheLast()
	{
		ToMenu();
		// Each Right click plays MoveLeft1 on the page it moves to, and Right hides on page 6.
		// Left from page 6 plays MoveRight1 on page 5.
		Run("click Play", "wait 0.05");
		Assert.False(IsActive("Left"));
		for (int page = 2; page <= 6; page++)
		{
			Assert.True(IsActive("Right"));
			Run("click Right", "wait 0.05");
			Assert.Equal("MoveLeft1", GameObject.Find("Page" + page).GetComponent<Animation>().lastPlayed);
			Assert.True(IsActive("Left"));
		}
		Assert.False(IsActive("Right"));
		Run("click Left", "wait 0.05");
		Assert.Equal("MoveRight1", GameObject.Find("Page5").GetComponent<Animation>().lastPlayed);
		Assert.True(IsActive("Right"));
	}

	[Fact]
	public void MissionsTwentyNineAndThirtyCanBeSelected()
	{
		PlayerPrefs.SetInt("UnlockedLevels", 30);
		ToMenu();
		Run("click Play", "click 29");
		Assert.Equal(29, PlayerPrefs.GetInt("LevelId", 0));
		Assert.True(Child("29", 1).activeSelf);
		Run("click 30");
		Assert.Equal(30, PlayerPrefs.GetInt("LevelId", 0));
		Assert.Equal("MISSION 30", Label("LevelNumber"));
	}

	[Fact]
	public void EveryMissionJudgesItsStarsByTheFiguresItsTermsShow()
	{
		ToMenu();
		Run("click Play");
		// After each click, the labels must match LevelSelection's static fields, so those fields
		// must follow the selected mission.
		for (int mission = 1; mission <= 30; mission++)
		{
			Run("click " + mission);
			Assert.Equal("ACCOMPLISH WITH HEADSHOTS ≥ " + LevelSelection.missionStar2Condition, Label("Star2Condition"));
			Assert.Equal("ACCOMPLISH WITH TIME ≥ " + LevelSelection.missionStar3Condition + "S", Label("Star3Condition"));
		}
	}

	[Fact]
	public void WeaponSelectionPreviewsEachWeaponAndTagsTheEquippedOne()
	{
		ToMenu();
		Run("click Weapon");
		Assert.True(IsActive("SCRifleModel"));
		Assert.True(IsActive("Equipped1"));
		Assert.False(IsActive("GoldPrice"));
		Assert.False(IsActive("GoldLabel"));
		Assert.True(Child("Crit", 3).transform.GetChild(0).gameObject.activeSelf);
		Assert.False(Child("Crit", 4).transform.GetChild(0).gameObject.activeSelf);
		// Selecting a locked weapon shows its model and prices but leaves WeaponId at 1.
		Run("click Slugger");
		Assert.True(IsActive("SluggerModel"));
		Assert.False(Child("Crit", 0).transform.GetChild(0).gameObject.activeSelf);
		Assert.False(IsActive("SCRifleModel"));
		Assert.True(IsActive("GoldLabel"));
		Assert.Equal("9500", GameObject.Find("GoldPrice").transform.GetChild(0).GetComponent<Text>().text);
		Assert.Equal("95000", GameObject.Find("CashPrice").transform.GetChild(0).GetComponent<Text>().text);
		Assert.Equal(1, PlayerPrefs.GetInt("WeaponId", 0));
		Run("click Back");
		Assert.False(IsActive("SluggerModel"));
		Assert.True(IsActive("MainMenu"));
	}

	[Fact]
	public void GoldUnlocksAWeaponItCoversElseTheStoreOpens()
	{
		PlayerPrefs.SetInt("Gold", 5000);
		ToMenu();
		// CQ16 costs 4500 gold, so 5000 − 4500 leaves 500 saved and shown. SMG3's gold price is
		// above 500, so the Store opens and nothing is charged.
		Run("click Weapon", "click CQ16", "click GoldPrice");
		Assert.Equal("500", Label("Gold"));
		Assert.Equal(500, PlayerPrefs.GetInt("Gold", 0));
		Assert.Equal("Unlocked", PlayerPrefs.GetString("Weapon2", "Locked"));
		Assert.Equal(2, PlayerPrefs.GetInt("WeaponId", 0));
		Assert.True(IsActive("Equipped2"));
		Assert.False(IsActive("Equipped1"));
		Assert.False(IsActive("Lock2"));
		Run("click SMG3", "click GoldPrice");
		Assert.True(IsActive("Store"));
		Assert.Equal(500, PlayerPrefs.GetInt("Gold", 0));
		Assert.Equal("Locked", PlayerPrefs.GetString("Weapon3", "Locked"));
	}

	[Fact]
	public void CashUnlocksAWeaponItCoversElseTheStoreOpens()
	{
		PlayerPrefs.SetInt("Cash", 70000);
		ToMenu();
		// SMG3 costs 65000 cash, leaving 5000 of the 70000. Slugger's 95000 cannot be covered, so
		// the Store opens.
		Run("click Weapon", "click SMG3", "click CashPrice");
		Assert.Equal(5000, PlayerPrefs.GetInt("Cash", 0));
		Assert.Equal("Unlocked", PlayerPrefs.GetString("Weapon3", "Locked"));
		Assert.Equal(3, PlayerPrefs.GetInt("WeaponId", 0));
		Run("click Slugger", "click CashPrice");
		Assert.True(IsActive("Store"));
		Assert.Equal(5000, PlayerPrefs.GetInt("Cash", 0));
		Run("click Back");
		Assert.True(IsActive("WeaponSelection"));
	}

	[Fact]
	public void StoreShowsTotalsAndBackReturnsToTheScreenThatOpenedIt()
	{
		PlayerPrefs.SetInt("Gold", 42);
		ToMenu();
		Run("click Shop");
		Assert.Equal("42", Label("Gold"));
		UnityPurchasing.PayForTest();
		Run("click GoldPack1", "wait 0.05");
		Assert.Equal("542", Label("Gold"));
		Run("click Back");
		Assert.True(IsActive("MainMenu"));
		// Back from the Store must return to whichever screen opened it. The exit dialog then
		// closes with No, and the others close with Back.
		foreach ((string open, string screen) in new[] { ("Exit", "ExitMenu"), ("Setting", "Settings"), ("Play", "LevelSelection"), ("Weapon", "WeaponSelection") })
		{
			Run("click " + open, "click Get");
			Assert.True(IsActive("Store"));
			Assert.False(IsActive(screen));
			Run("click Back");
			Assert.True(IsActive(screen));
			Run(screen == "ExitMenu" ? "click No" : "click Back");
		}
	}

	[Fact]
	public void APurchaseTriedByHandIsUnpaid()
	{
		ToMenu();
		// Without PayForTest both purchases fail as unpaid, and neither Cash nor RemoveAds
		// changes.
		Run("click Shop", "click CashPack3", "click RemoveAds");
		Assert.True(Said("Purchase failed: lr.cashpack3 (unpaid)"));
		Assert.Equal(0, PlayerPrefs.GetInt("Cash", 0));
		Assert.Equal("No", PlayerPrefs.GetString("RemoveAds", "No"));
	}

	[Theory]
	[InlineData("GoldPack1", "Gold", 500)]
	[InlineData("GoldPack2", "Gold", 1500)]
	[InlineData("GoldPack3", "Gold", 3000)]
	[InlineData("CashPack1", "Cash", 5000)]
	[InlineData("CashPack2", "Cash", 15000)]
	[InlineData("CashPack3", "Cash", 30000)]
	public void EachPaidPackCreditsItsAmount(string pack, string key, int amount)
	{
		// Starting from 10 shows that each pack adds its amount to the balance rather than
		// replacing it.
		PlayerPrefs.SetInt(key, 10);
		ToMenu();
		UnityPurchasing.PayForTest();
		Run("click Shop", "click " + pack);
		Assert.Equal(10 + amount, PlayerPrefs.GetInt(key, 0));
	}

	[Fact]
	public void LoadingBarFillsATenthASecondAndSwitchesToTheMissionAtNinety()
	{
		ToMenu();
		// The bar reads 0.1 after 0.35 s and 0.8 after 8.15 s, while scene 1 is still active.
		// Scene 2 is loaded by 8.35 s.
		Run("click Play", "click Play");
		Image bar = GameObject.Find("Bar").GetComponent<Image>();
		Assert.Equal(0f, bar.fillAmount);
		Run("wait 0.35");
		Assert.Equal(0.1f, bar.fillAmount, 3);
		Run("wait 7.8");
		Assert.Equal(0.8f, bar.fillAmount, 3);
		Assert.Equal(1, SceneIndex);
		Run("wait 0.2");
		Assert.Equal(2, SceneIndex);
	}

	[Fact]
	public void MusicFollowsItsSettingAndButtonsClickWhileSoundIsOn()
	{
		ToMenu();
		SoundManager sound = GameObject.Find("SoundManager").GetComponent<SoundManager>();
		Run("wait 0.05");
		Assert.True(sound.musicAudioSource.isPlaying);
		Run("click Setting", "click MusicOff", "wait 0.05");
		Assert.False(sound.musicAudioSource.isPlaying);
		// Four buttons are pressed but only three clicks are counted, because MusicOn comes after
		// SoundOff.
		Run("click SoundOff", "click MusicOn", "wait 0.05");
		Assert.True(sound.musicAudioSource.isPlaying);
		Assert.Equal(3, sound.soundAudioSource.oneShots);
		Assert.Equal("Click", sound.soundAudioSource.lastOneShot.name);
		sound.SetMute();
		Assert.Equal(0f, sound.musicAudioSource.volume);
		Assert.Equal(0f, sound.soundAudioSource.volume);
	}
}
