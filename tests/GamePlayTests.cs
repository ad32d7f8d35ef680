/*
 * Each test drives the game through the GameTest helpers: it starts a mission with StartMission or
 * walks there from the menu, then feeds Run commands such as kill, headshot, hurt, wait, press,
 * release, click and slide. It then checks what the scene shows and keeps through labels, IsActive
 * flags, PlayerPrefs, Time.timeScale, SceneIndex and the log lines collected in EngineHost.Output.
 * Most result-screen tests first set RateUs to 1, so the rate prompt stays away and the success or
 * fail screen is what remains on top.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamePlayTests : GameTest
{
	/// <summary>
	/// Counts exact matches in the log, so a test can tell that an ad or a scene load happened
	/// exactly once or twice rather than at least once.
	/// </summary>
	static int Count(string line)
	{
		return EngineHost.Output.FindAll(said => said == line).Count;
	}

	static string StarOf(int star)
	{
		return GameObject.Find("Star" + star).GetComponent<Image>().sprite.name;
	}

	[Fact]
	public void MissionPlacesPlayerAndCompanionAndTurnsOnItsEnemies()
	{
		// Mission 7 reads the seventh child of the level manager, at index 6, while index 5 holds
		// mission 6, whose first enemy must stay off.
		StartMission(7);
		Assert.Equal(new Vector3(70, 0, 0), Scenes.levelManager.player.position);
		Assert.Equal(84f, Scenes.levelManager.smoothMouseLook.originalRotation.eulerAngles.y);
		Assert.True(IsActive("Companion"));
		Assert.Equal(new Vector3(70, 0, 3), GameObject.Find("Companion").transform.position);
		Transform level = Scenes.levelManager.transform.GetChild(6);
		Assert.Equal(5, level.childCount);
		for (int i = 0; i < level.childCount; i++)
		{
			Assert.True(level.GetChild(i).gameObject.activeSelf);
			Assert.StartsWith("Soldier", level.GetChild(i).GetChild(0).GetChild(1).GetChild(3).GetComponent<SkinnedMeshRenderer>().material.name);
		}
		Assert.False(Scenes.levelManager.transform.GetChild(5).GetChild(0).gameObject.activeSelf);
		AudioSource missionSound = Scenes.levelManager.GetComponent<AudioSource>();
		Assert.False(missionSound.isPlaying);
		// The mission sound is still silent right after the start and is playing by 1.5 seconds.
		Run("wait 1.5");
		Assert.True(missionSound.isPlaying);
	}

	[Fact]
	public void HudShowsBulletsTargetsHealthAndTimeAndTheKillReward()
	{
		StartMission(1);
		Assert.Equal("30/120", Label("Bullets"));
		Assert.Equal("0/3", Label("Targets"));
		Assert.Equal("2:00", Label("Time"));
		// One second takes the clock from 2:00 to 1:59. Twenty-five damage out of 100 shows 75%
		// and scales the health bar to 0.75.
		Run("wait 1", "hurt 25", "wait 0.05");
		Assert.Equal("1:59", Label("Time"));
		Assert.Equal("75%", Label("Health"));
		Assert.Equal(0.75f, GameObject.Find("HealthBar").transform.localScale.x);
		Run("kill");
		Assert.Equal("1/3", Label("Targets"));
		Assert.True(IsActive("Reward"));
		// The kill reward is hidden again within 0.6 seconds.
		Run("wait 0.6");
		Assert.False(IsActive("Reward"));
	}

	[Fact]
	public void CountdownBorrowsAMinuteAndFailsTheMissionAtZero()
	{
		PlayerPrefs.SetInt("RateUs", 1);
		StartMission(1);
		// The clock starts at 2:00, so 60 + 1 + 58 seconds reach 0:01, and one more second ends
		// the mission with a fail.
		Run("wait 60");
		Assert.Equal("1:00", Label("Time"));
		Run("wait 1");
		Assert.Equal("0:59", Label("Time"));
		Run("wait 58");
		Assert.Equal("0:01", Label("Time"));
		Assert.False(IsActive("MissionFail"));
		Run("wait 1");
		Assert.True(IsActive("MissionFail"));
		Assert.Equal(1, Count("Unity Ads video shown"));
		// Two more seconds show the clock staying at 0:00 rather than going below zero.
		Run("wait 2");
		Assert.Equal("0:00", Scenes.gameUI.time.text);
	}

	[Fact]
	public void TouchButtonsSetTheirFlagsWhileHeldAndZoomAndSprintToggle()
	{
		StartMission(1);
		// The four held buttons set their flags on press and clear them on release; Zoom and
		// Sprint flip on each click instead.
		Run("press Fire", "press Weapon", "press Jump", "press Crouch");
		Assert.True(GameUI.doFire && GameUI.switchWeapon && GameUI.doJump && GameUI.doCrouch);
		Run("release Fire", "release Weapon", "release Jump", "release Crouch");
		Assert.False(GameUI.doFire || GameUI.switchWeapon || GameUI.doJump || GameUI.doCrouch);
		bool zoom = GameUI.doZoom;
		bool sprint = GameUI.doSprint;
		Run("click Zoom", "click Sprint");
		Assert.Equal(!zoom, GameUI.doZoom);
		Assert.Equal(!sprint, GameUI.doSprint);
		Run("click Zoom");
		Assert.Equal(zoom, GameUI.doZoom);
	}

	[Fact]
	public void SuccessPaysUnlocksTheNextMissionAndNextOpensLevelSelection()
	{
		PlayerPrefs.SetInt("RateUs", 1);
		StartMission(2);
		// Mission 2 has four targets. The success screen appears between 1.1 and 1.3 seconds after
		// the last kill.
		Run("kill", "kill", "kill", "kill", "wait 1.1");
		Assert.False(IsActive("MissionSuccess"));
		Run("wait 0.2");
		Assert.True(IsActive("MissionSuccess"));
		Assert.Equal("Unity Ads video shown", Last);
		// Finishing mission 2 opens mission 3, and the payout here is 150 gold and ten times that
		// in cash.
		Assert.Equal(3, PlayerPrefs.GetInt("UnlockedLevels", 0));
		Run("wait 0.05");
		Assert.False(IsActive("MainPanel"));
		Assert.Equal("+150", Label("GoldReward"));
		Assert.Equal(150, PlayerPrefs.GetInt("Gold", 0));
		Assert.Equal(1500, PlayerPrefs.GetInt("Cash", 0));
		Assert.Equal(0f, Time.timeScale);
		// Next loads scene 1 with level selection open on the newly unlocked mission.
		Run("click Next", "wait 0.05");
		Assert.Equal(1, SceneIndex);
		Assert.False(IsActive("MainMenu"));
		Assert.Equal("MISSION 3", Label("LevelNumber"));
	}

	[Fact]
	public void SuccessOfTheLastMissionKeepsEveryMissionOpen()
	{
		PlayerPrefs.SetInt("RateUs", 1);
		// Mission 30 has 15 targets. Winning it leaves UnlockedLevels at 30 and points Next at
		// mission 30 itself.
		StartMission(30);
		for (int i = 0; i < 15; i++)
		{
			Run("kill");
		}
		Run("wait 1.3", "click Next", "wait 0.05");
		Assert.Equal(30, PlayerPrefs.GetInt("UnlockedLevels", 0));
		Assert.False(Child("29", 0).activeSelf);
		Assert.Equal("MISSION 30", Label("LevelNumber"));
	}

	[Fact]
	public void SuccessOfALowerMissionUnlocksNothingAndOffersReplayAndMenu()
	{
		PlayerPrefs.SetInt("RateUs", 1);
		PlayerPrefs.SetInt("UnlockedLevels", 3);
		// With three missions open, replaying mission 1 must not lower or raise UnlockedLevels.
		Run("wait 5.1", "click Play", "click 1", "click Play", "wait 8.4", "kill", "kill", "kill", "wait 1.3");
		Assert.True(IsActive("MissionSuccess"));
		Assert.Equal(3, PlayerPrefs.GetInt("UnlockedLevels", 0));
		Run("click Replay", "wait 0.05");
		// The second load of the GamePlay scene comes from Replay; Replay also restores the time
		// scale to 1 and resets the target count.
		Assert.Equal(2, Count("Scene loaded: 2 GamePlay"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("0/3", Label("Targets"));
		Run("kill", "kill", "kill", "wait 1.3", "click Menu", "wait 0.05");
		Assert.Equal(1, SceneIndex);
		Assert.True(IsActive("MainMenu"));
		// Going to the menu shows an AdMob interstitial, which is the next-to-last log line.
		Assert.Equal("AdMob interstitial shown", EngineHost.Output[EngineHost.Output.Count - 2]);
	}

	[Fact]
	public void StarsCountTargetsHeadshotsAndTimeLeft()
	{
		PlayerPrefs.SetInt("RateUs", 1);
		StartMission(1);
		// A headshot plus clearing all three targets with most of the time left earns three stars
		// on mission 1.
		Run("headshot", "kill", "kill", "wait 1.3");
		Assert.Equal(3, PlayerPrefs.GetInt("Stars1", 0));
		Assert.Equal("GoldStar", StarOf(3));
	}

	[Fact]
	public void AWorseResultPaysButKeepsTheSavedStars()
	{
		PlayerPrefs.SetInt("RateUs", 1);
		PlayerPrefs.SetInt("Stars1", 2);
		StartMission(1);
		// Finishing after 101 of 120 seconds earns one star and 100 gold. The saved two stars
		// stay, since only a better result replaces them.
		Run("wait 101", "kill", "kill", "kill", "wait 1.3");
		Assert.Equal("GoldStar", StarOf(1));
		Assert.Equal("EmptyStar", StarOf(2));
		Assert.Equal(2, PlayerPrefs.GetInt("Stars1", 0));
		Assert.Equal(100, PlayerPrefs.GetInt("Gold", 0));
		Assert.Equal(1000, PlayerPrefs.GetInt("Cash", 0));
	}

	[Fact]
	public void DeathShowsTheFailScreenOnceAfterADelayAndItOffersReplayAndMenu()
	{
		PlayerPrefs.SetInt("RateUs", 1);
		StartMission(1);
		// The fail screen follows death after the same 1.1 to 1.3 second delay as the success
		// screen.
		Run("hurt 100", "wait 1.1");
		Assert.False(IsActive("MissionFail"));
		Run("wait 0.2");
		Assert.True(IsActive("MissionFail"));
		// Three seconds on, the video ad has still been shown only once, and the HUD and minimap
		// stay hidden.
		Run("wait 3");
		Assert.Equal(1, Count("Unity Ads video shown"));
		Assert.False(IsActive("MainPanel"));
		Assert.False(IsActive("MiniMapCircle"));
		Assert.True(GameObject.Find("MissionFail").GetComponent<AudioSource>().isPlaying);
		Run("click Replay");
		Assert.Equal(2, Count("Scene loaded: 2 GamePlay"));
		Run("hurt 100", "wait 1.3", "click Menu");
		Assert.Equal(1, SceneIndex);
		Assert.Equal("AdMob interstitial shown", EngineHost.Output[EngineHost.Output.Count - 2]);
	}

	[Fact]
	public void PauseFreezesTimeAndItsMenuSavesSettingsResumesRestartsOrLeaves()
	{
		StartMission(1);
		// Pausing stops time and shows a Chartboost interstitial. Five seconds of waiting while
		// paused leave the clock at 2:00.
		Run("click Pause");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal("Chartboost interstitial shown", Last);
		Assert.False(IsActive("MainPanel"));
		Assert.False(IsActive("MiniMapCircle"));
		Assert.Equal("50%", Label("SensitivityValue"));
		Run("slide Sensitivity 0.3", "click SoundOff", "wait 5");
		Assert.Equal("30%", Label("SensitivityValue"));
		Assert.Equal("Off", PlayerPrefs.GetString("Sound", "On"));
		Assert.Equal("2:00", Scenes.gameUI.time.text);
		Run("click Resume");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(IsActive("MainPanel"));
		Run("click Pause", "click Restart");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(2, Count("Scene loaded: 2 GamePlay"));
		Run("click Pause", "click Menu");
		Assert.Equal(1, SceneIndex);
	}

	[Fact]
	public void RatePromptReplacesTheFirstResultAndRateSavesIt()
	{
		StartMission(1);
		// Without RateUs saved, the rate prompt takes over the fail screen between 2.7 and 2.8
		// seconds after death.
		Run("hurt 100", "wait 1.3", "wait 1.4");
		Assert.True(IsActive("MissionFail"));
		Run("wait 0.1");
		Assert.True(IsActive("RateUs"));
		Assert.False(IsActive("MissionFail"));
		Run("click Rate");
		Assert.Equal(1, PlayerPrefs.GetInt("RateUs", 0));
		Assert.Equal("Open URL: https://play.google.com/store/apps/details?id=com.example.shooter.game", EngineHost.Output[EngineHost.Output.Count - 1]);
		Assert.False(IsActive("RateUs"));
		Assert.True(IsActive("MissionFail"));
	}

	[Fact]
	public void LaterClosesThePromptAndTheSuccessScreenComesBack()
	{
		StartMission(1);
		// After a win, the prompt is up by 2.9 seconds. Later dismisses it without saving RateUs.
		Run("kill", "kill", "kill", "wait 1.3", "wait 1.6");
		Assert.True(IsActive("RateUs"));
		Run("click Later");
		Assert.False(IsActive("RateUs"));
		Assert.True(IsActive("MissionSuccess"));
		Assert.Equal(0, PlayerPrefs.GetInt("RateUs", 0));
	}
}
