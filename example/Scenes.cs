/*
 * Builds each scene's hierarchy in code when EngineHost loads it, through one builder per build
 * index that Register hands over. Each builder creates objects with Obj, adds the game's scripts
 * and fills their public fields. Buttons made by Btn first send a click to the SoundManager from
 * BuildSoundManager, then call the owning script's handler with the clicked object, so handlers
 * tell buttons apart by object name. EngineHost sets its building flag while a builder runs, so
 * Awake and OnEnable wait until the whole scene exists. BuildGamePlay leaves levelManager, gameUI
 * and player in static fields for Program.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Builds the game's three scenes in code: only the objects, components and public fields that the
/// scripts use, as the scene files would have set them. Build order: 0 Loading, 1 Menu, 2 GamePlay.
/// </summary>
public static class Scenes
{
	// Enemies of missions 1 to 30: each mission's missionStar1Condition in LevelSelection.
	static readonly int[] enemies = { 3, 4, 4, 5, 5, 6, 5, 6, 8, 8, 8, 9, 10, 12, 11, 9, 9, 10, 10, 10, 11, 11, 12, 12, 13, 13, 14, 14, 15, 15 };

	/// <summary>
	/// Btn reads this when wiring each button, so BuildMenu and BuildGamePlay build the
	/// SoundManager before any Btn call. BuildLoading makes no SoundManager and wires its ad
	/// buttons without Btn.
	/// </summary>
	static SoundManager sound;

	/// <summary>
	/// These are set only by BuildGamePlay and are never cleared, so after another scene loads they
	/// still point at the unloaded objects; Program checks the build index before using them.
	/// </summary>
	public static LevelManager levelManager;
	public static GameUI gameUI;
	public static FPSPlayer player;

	public static void Register()
	{
		EngineHost.RegisterScene(0, "Loading", BuildLoading);
		EngineHost.RegisterScene(1, "Menu", BuildMenu);
		EngineHost.RegisterScene(2, "GamePlay", BuildGamePlay);
	}

	/// <summary>
	/// The parent is set before SetActive, and during a build EngineHost's Activate does nothing,
	/// so an object made inactive stays silent until a script turns it on.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
		{
			go.transform.SetParent(parent.transform);
		}
		go.SetActive(active);
		return go;
	}

	static Text Label(string name, GameObject parent, string text = "", bool active = true)
	{
		Text label = Obj(name, parent, active).AddComponent<Text>();
		label.text = text;
		return label;
	}

	/// <summary>A button calls the scene's SoundManager.ButtonClick, then its handler.</summary>
	static Button Btn(string name, GameObject parent, UnityAction<GameObject> onClick)
	{
		GameObject go = Obj(name, parent);
		Button button = go.AddComponent<Button>();
		// The listeners run in the order added, so the click sound plays before the handler, even
		// when the handler loads another scene.
		button.onClick.AddListener(sound.ButtonClick);
		// The lambda captures this button's object, so a shared handler such as MenuUI.OnClick can
		// switch on the button's name; the names given here must match those switches.
		button.onClick.AddListener(() => onClick(go));
		return button;
	}

	static void Btns(GameObject parent, UnityAction<GameObject> onClick, params string[] names)
	{
		foreach (string name in names)
		{
			Btn(name, parent, onClick);
		}
	}

	static Slider Sensitivity(GameObject parent, UnityAction<GameObject> onChange)
	{
		GameObject go = Obj("Sensitivity", parent);
		Slider slider = go.AddComponent<Slider>();
		// The new value is dropped; the handler gets only the slider's object.
		slider.onValueChanged.AddListener(value => onChange(go));
		return slider;
	}

	/// <summary>
	/// Touch buttons get separate PointerDown and PointerUp entries, calling the handler with true
	/// and false; EngineHost.Pointer picks the entry by eventID for press and release.
	/// </summary>
	static void Touch(string name, GameObject parent, UnityAction<bool> onPress)
	{
		EventTrigger trigger = Obj(name, parent).AddComponent<EventTrigger>();
		EventTrigger.Entry down = new EventTrigger.Entry { eventID = EventTriggerType.PointerDown };
		EventTrigger.Entry up = new EventTrigger.Entry { eventID = EventTriggerType.PointerUp };
		down.callback.AddListener(() => onPress(true));
		up.callback.AddListener(() => onPress(false));
		trigger.triggers.Add(down);
		trigger.triggers.Add(up);
	}

	static void BuildSoundManager()
	{
		GameObject go = Obj("SoundManager");
		sound = go.AddComponent<SoundManager>();
		sound.musicAudioSource = Obj("Music", go).AddComponent<AudioSource>();
		sound.soundAudioSource = Obj("Sound", go).AddComponent<AudioSource>();
		sound.button = new AudioClip { name = "Click" };
	}

	static void BuildLoading()
	{
		Obj("AdsNetwork").AddComponent<AdsNetwork>();
		GameObject splash = Obj("Loading");
		Loading loading = splash.AddComponent<Loading>();
		foreach (string name in new[] { "Ad1", "Ad2", "Ad3" })
		{
			GameObject ad = Obj(name, splash);
			// Each loop pass has its own ad variable, so every listener passes its own button to
			// Loading.OnClick.
			ad.AddComponent<Button>().onClick.AddListener(() => loading.OnClick(ad));
		}
		Obj("StartAppBackPlugin").AddComponent<StartAppBackPlugin>();
	}

	static void BuildMenu()
	{
		BuildSoundManager();
		Purchaser purchaser = Obj("Purchaser").AddComponent<Purchaser>();
		GameObject menuGo = Obj("MainMenu");
		// Every panel but MainMenu starts inactive, so at load only MainMenu's scripts wake; the
		// others wake when a script turns them on.
		GameObject exitGo = Obj("ExitMenu", null, false);
		GameObject settingGo = Obj("Settings", null, false);
		GameObject levelGo = Obj("LevelSelection", null, false);
		GameObject loadingGo = Obj("LoadingPanel", null, false);
		GameObject weaponGo = Obj("WeaponSelection", null, false);
		GameObject storeGo = Obj("Store", null, false);

		MenuUI menu = menuGo.AddComponent<MenuUI>();
		menu.exit = exitGo;
		menu.gold = Label("Gold", menuGo);
		menu.cash = Label("Cash", menuGo);
		menu.shop = storeGo;
		menu.setting = settingGo;
		menu.levelSelection = levelGo;
		menu.weaponSelection = weaponGo;
		// A button name can repeat across panels, such as Get or Ad1. EngineHost.Click takes the
		// first active match, so only the visible panel's button is reached.
		Btns(menuGo, menu.OnClick, "Exit", "Get", "GetReward", "Ad1", "Ad2", "Ad3", "Play", "More", "Rate", "Setting", "Weapon", "Shop");
		Btn("Icon", menuGo, menuGo.AddComponent<GamePromotion>().OnClick);
		Btn("BlockAds", menuGo, go => purchaser.BuyNonConsumable(Purchaser.removeAdsProductId));

		ExitMenu exit = exitGo.AddComponent<ExitMenu>();
		exit.mainMenu = menuGo;
		exit.gold = Label("Gold", exitGo);
		exit.cash = Label("Cash", exitGo);
		exit.shop = storeGo;
		Btns(exitGo, exit.OnClick, "Back", "Get", "GetReward", "Ad1", "Ad2", "Ad3", "No", "Yes", "More", "Rate");

		SettingMenu setting = settingGo.AddComponent<SettingMenu>();
		setting.mainMenu = menuGo;
		setting.gold = Label("Gold", settingGo);
		setting.cash = Label("Cash", settingGo);
		setting.shop = storeGo;
		setting.sliderImage = Sensitivity(settingGo, setting.OnClick);
		setting.sliderText = Label("SensitivityValue", settingGo);
		setting.musicOn = Btn("MusicOn", settingGo, setting.OnClick);
		setting.musicOff = Btn("MusicOff", settingGo, setting.OnClick);
		setting.soundOn = Btn("SoundOn", settingGo, setting.OnClick);
		setting.soundOff = Btn("SoundOff", settingGo, setting.OnClick);
		Btns(settingGo, setting.OnClick, "Back", "Get", "GetReward", "Ad1", "Ad2", "Ad3", "More", "Rate");

		// The loading panel is passed in so that LevelSelection can show it; its bar starts empty
		// below.
		BuildLevelSelection(levelGo, menuGo, storeGo, loadingGo);

		Image bar = Obj("Bar", loadingGo).AddComponent<Image>();
		bar.fillAmount = 0;
		loadingGo.AddComponent<LoadingNew>().bar = bar;

		BuildWeaponSelection(weaponGo, menuGo, storeGo);

		// One store object serves every panel; StoreMenu returns to whichever panel set its flag.
		StoreMenu store = storeGo.AddComponent<StoreMenu>();
		store.mainMenu = menuGo;
		store.exitMenu = exitGo;
		store.levelSelection = levelGo;
		store.settingMenu = settingGo;
		store.weaponSelection = weaponGo;
		store.gold = Label("Gold", storeGo);
		store.cash = Label("Cash", storeGo);
		Btn("Back", storeGo, store.OnClick);
		Btn("RemoveAds", storeGo, go => purchaser.BuyNonConsumable(Purchaser.removeAdsProductId));
		Btn("GoldPack1", storeGo, go => purchaser.BuyConsumable(Purchaser.goldPack1ProductId));
		Btn("GoldPack2", storeGo, go => purchaser.BuyConsumable(Purchaser.goldPack2ProductId));
		Btn("GoldPack3", storeGo, go => purchaser.BuyConsumable(Purchaser.goldPack3ProductId));
		Btn("CashPack1", storeGo, go => purchaser.BuyConsumable(Purchaser.cashPack1ProductId));
		Btn("CashPack2", storeGo, go => purchaser.BuyConsumable(Purchaser.cashPack2ProductId));
		Btn("CashPack3", storeGo, go => purchaser.BuyConsumable(Purchaser.cashPack3ProductId));
	}

	static void BuildLevelSelection(GameObject levelGo, GameObject menuGo, GameObject storeGo, GameObject loadingGo)
	{
		LevelSelection levels = levelGo.AddComponent<LevelSelection>();
		levels.mainMenu = menuGo;
		levels.gold = Label("Gold", levelGo);
		levels.cash = Label("Cash", levelGo);
		levels.shop = storeGo;
		levels.stars = Label("Stars", levelGo);
		// Six pages of five give missions 1 to 30.
		levels.levelSets = new Transform[6];
		Sprite emptyStar = new Sprite { name = "EmptyStar" };
		for (int page = 0; page < 6; page++)
		{
			GameObject pageGo = Obj("Page" + (page + 1), levelGo);
			pageGo.AddComponent<Animation>();
			levels.levelSets[page] = pageGo.transform;
			// Page p holds ids 5p+1 to 5p+5, so page 0 has "1" to "5" and page 5 has "26" to "30";
			// each button is named by its number.
			for (int id = page * 5 + 1; id <= page * 5 + 5; id++)
			{
				GameObject mission = Btn(id.ToString(), pageGo, levels.OnClick).gameObject;
				Obj("Lock", mission);
				Obj("Highlight", mission, false);
				for (int star = 1; star <= 3; star++)
				{
					// All 90 star images share one EmptyStar sprite object.
					Obj("Star" + star, mission).AddComponent<Image>().sprite = emptyStar;
				}
			}
		}
		levels.leftArrow = Btn("Left", levelGo, levels.OnClick).gameObject;
		levels.rightArrow = Btn("Right", levelGo, levels.OnClick).gameObject;
		levels.levelNumber = Label("LevelNumber", levelGo);
		levels.goldReward = Label("GoldReward", levelGo);
		levels.cashReward = Label("CashReward", levelGo);
		levels.audioSource = levelGo.AddComponent<AudioSource>();
		levels.audioClip = new AudioClip { name = "Beep" };
		levels.levelObjective = Label("Objective", levelGo);
		levels.star1Condition = Label("Star1Condition", levelGo);
		levels.star2Condition = Label("Star2Condition", levelGo);
		levels.star3Condition = Label("Star3Condition", levelGo);
		levels.play = Btn("Play", levelGo, levels.OnClick);
		levels.loading = loadingGo;
		Btns(levelGo, levels.OnClick, "Back", "Get", "GetReward", "Ad1", "Ad2", "More", "Rate");
	}

	static void BuildWeaponSelection(GameObject weaponGo, GameObject menuGo, GameObject storeGo)
	{
		WeaponSelection weapons = weaponGo.AddComponent<WeaponSelection>();
		weapons.mainMenu = menuGo;
		weapons.gold = Label("Gold", weaponGo);
		weapons.cash = Label("Cash", weaponGo);
		weapons.shop = storeGo;
		// The same order indexes weapons, weaponLocks and equippedTags, and the weapon buttons at
		// the end carry these names.
		string[] names = { "SCRifle", "CQ16", "SMG3", "Slugger" };
		weapons.weapons = new GameObject[4];
		weapons.weaponLocks = new GameObject[4];
		weapons.equippedTags = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// Weapon models are inactive roots outside the WeaponSelection panel.
			weapons.weapons[i] = Obj(names[i] + "Model", null, false);
			weapons.weaponLocks[i] = Obj("Lock" + (i + 1), weaponGo);
			weapons.equippedTags[i] = Obj("Equipped" + (i + 1), weaponGo, false);
		}
		string[] details = { "Crit", "Range", "Ammo", "Mobility", "Stopping" };
		weapons.weaponDetails = new Image[5];
		for (int i = 0; i < 5; i++)
		{
			GameObject detail = Obj(details[i], weaponGo);
			weapons.weaponDetails[i] = detail.AddComponent<Image>();
			for (int pip = 0; pip < 5; pip++)
			{
				// Each of the five details gets five Pip children, each holding an inactive Fill.
				Obj("Fill", Obj("Pip", detail), false);
			}
		}
		Label("GoldLabel", weaponGo, "GOLD");
		// Each price label sits under its price button; clicking "GoldPrice" or "CashPrice"
		// reaches the button, since the Label has no Button component.
		weapons.weaponGoldPrice = Label("Price", Btn("GoldPrice", weaponGo, weapons.OnClick).gameObject);
		Label("CashLabel", weaponGo, "CASH");
		weapons.weaponCashPrice = Label("Price", Btn("CashPrice", weaponGo, weapons.OnClick).gameObject);
		Btns(weaponGo, weapons.OnClick, "Back", "Get", "GetReward");
		Btns(weaponGo, weapons.OnClick, names);
	}

	static void BuildGamePlay()
	{
		BuildSoundManager();
		GameObject managerGo = Obj("LevelManager");
		levelManager = managerGo.AddComponent<LevelManager>();
		managerGo.AddComponent<AudioSource>();
		// Levels are added in order, so child index plus one equals the level number, which
		// Program.Kill relies on.
		for (int level = 1; level <= 30; level++)
		{
			GameObject levelGo = Obj("Level" + level, managerGo);
			// Mission n gets enemies[n-1] enemies, so Level1 has 3 enemies and Level30 has 15.
			for (int i = 0; i < enemies[level - 1]; i++)
			{
				// Enemies start inactive.
				GameObject model = Obj("Model", Obj("Enemy", levelGo, false));
				Obj("Armature", model);
				GameObject meshes = Obj("Meshes", model);
				Obj("Root", meshes);
				Obj("Gun", meshes);
				// Head and Body carry SkinnedMeshRenderers, so Show prints their materials.
				Obj("Head", meshes).AddComponent<SkinnedMeshRenderer>();
				Obj("Body", meshes).AddComponent<SkinnedMeshRenderer>();
			}
		}
		// Points are laid out as a function of the level. Level 7's player point is at (70,0,0)
		// facing yaw 84, and its companion point is at (70,0,3) with the same yaw.
		GameObject playerPoints = Obj("PlayerPoints", null, false);
		GameObject compPoints = Obj("CompanionPoints", null, false);
		for (int level = 1; level <= 30; level++)
		{
			Transform point = Obj("Point" + level, playerPoints).transform;
			point.position = new Vector3(level * 10, 0, 0);
			point.eulerAngles = new Vector3(0, level * 12, 0);
			point = Obj("Point" + level, compPoints).transform;
			point.position = new Vector3(level * 10, 0, 3);
			point.eulerAngles = new Vector3(0, level * 12, 0);
		}
		levelManager.playerPoints = playerPoints.transform;
		levelManager.compPoints = compPoints.transform;
		levelManager.wayPoints = Obj("WayPoints").transform;
		levelManager.soldierMaterials = new Material[5];
		for (int i = 0; i < 5; i++)
		{
			levelManager.soldierMaterials[i] = new Material { name = "Soldier" + (i + 1) };
		}

		GameObject playerGo = Obj("Player");
		player = playerGo.AddComponent<FPSPlayer>();
		PlayerWeapons playerWeapons = playerGo.AddComponent<PlayerWeapons>();
		playerWeapons.CurrentWeaponBehaviorComponent = Obj("Weapon", playerGo).AddComponent<WeaponBehavior>();
		// The starting weapon has 30 rounds loaded and 120 in reserve.
		playerWeapons.CurrentWeaponBehaviorComponent.bulletsLeft = 30;
		playerWeapons.CurrentWeaponBehaviorComponent.ammo = 120;
		levelManager.player = playerGo.transform;
		levelManager.smoothMouseLook = playerGo.AddComponent<SmoothMouseLook>();
		levelManager.companian = Obj("Companion", null, false).transform;

		GameObject panel = Obj("MainPanel");
		// SuccessMenu.Start finds MiniMapCircle and MainPanel with GameObject.Find, so these names
		// and their active state at that moment matter.
		GameObject miniMap = Obj("MiniMapCircle");
		GameObject pauseGo = Obj("PauseMenu", null, false);
		GameObject successGo = Obj("MissionSuccess", null, false);
		GameObject failGo = Obj("MissionFail", null, false);
		GameObject rateGo = Obj("RateUs", null, false);

		gameUI = panel.AddComponent<GameUI>();
		gameUI.bullets = Label("Bullets", panel);
		// SuccessMenu.MissionStars parses targets as "found/total" and time as "m:ss", so these
		// starting texts must keep those shapes; "2:00" counts as 120 seconds.
		gameUI.targets = Label("Targets", panel, "0/0");
		gameUI.healthText = Label("Health", panel, "100%");
		gameUI.healthImage = Obj("HealthBar", panel).AddComponent<Image>().transform;
		gameUI.time = Label("Time", panel, "2:00");
		gameUI.pause = pauseGo;
		gameUI.reward = Label("Reward", panel, "TARGET DOWN", false);
		gameUI.fpsPlayer = player;
		gameUI.levelManager = levelManager;
		gameUI.playerWeapons = playerWeapons;
		Btn("Pause", panel, gameUI.OnClick);
		// Fire, Weapon, Jump and Crouch are press-and-release touch buttons, while Zoom and Sprint
		// are plain buttons that get only a click.
		Touch("Fire", panel, gameUI.OnFire);
		Touch("Weapon", panel, gameUI.OnWeapon);
		Touch("Jump", panel, gameUI.OnJump);
		Touch("Crouch", panel, gameUI.OnCrouch);
		Btn("Zoom", panel, go => gameUI.OnZoom());
		Btn("Sprint", panel, go => gameUI.OnSprint());
		levelManager.gameUI = gameUI;
		levelManager.missionSuccess = successGo;
		levelManager.missionFail = failGo;

		PauseMenu pause = pauseGo.AddComponent<PauseMenu>();
		pause.mainPanel = panel;
		pause.miniMap = miniMap;
		pause.sliderImage = Sensitivity(pauseGo, pause.OnClick);
		pause.sliderText = Label("SensitivityValue", pauseGo);
		pause.musicOn = Btn("MusicOn", pauseGo, pause.OnClick);
		pause.musicOff = Btn("MusicOff", pauseGo, pause.OnClick);
		pause.soundOn = Btn("SoundOn", pauseGo, pause.OnClick);
		pause.soundOff = Btn("SoundOff", pauseGo, pause.OnClick);
		Btns(pauseGo, pause.OnClick, "Resume", "Restart", "Menu");

		SuccessMenu success = successGo.AddComponent<SuccessMenu>();
		// SuccessMenu.Start plays this AudioSource when sound is on, so it must exist.
		successGo.AddComponent<AudioSource>();
		success.rateUs = rateGo;
		success.gameUI = gameUI;
		success.goldReward = Label("GoldReward", successGo);
		success.cashReward = Label("CashReward", successGo);
		success.stars = new Image[3];
		for (int i = 0; i < 3; i++)
		{
			success.stars[i] = Obj("Star" + (i + 1), successGo).AddComponent<Image>();
			// Each success star gets its own sprite object, which MissionStars replaces for as
			// many stars as were earned.
			success.stars[i].sprite = new Sprite { name = "EmptyStar" };
		}
		Btns(successGo, success.OnClick, "Next", "Menu", "Replay");

		FailMenu fail = failGo.AddComponent<FailMenu>();
		failGo.AddComponent<AudioSource>();
		// Success and fail share one RateUs panel, and RateMenu holds both so that it can return
		// to either.
		fail.rateUs = rateGo;
		Btns(failGo, fail.OnClick, "Replay", "Menu");

		RateMenu rate = rateGo.AddComponent<RateMenu>();
		rate.successMenu = successGo;
		rate.failMenu = failGo;
		Btns(rateGo, rate.OnClick, "Rate", "Later");
	}
}
