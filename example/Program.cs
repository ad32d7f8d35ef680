/*
 * Drives the game from a console. Main calls Boot, which resets EngineHost, registers the three
 * scenes from Scenes and loads scene 0. Main then hands each input line to Run. Run sends UI
 * commands to EngineHost's Click, Slide and Pointer. It plays out kill, headshot and hurt on the
 * static references that Scenes.BuildGamePlay leaves in levelManager, gameUI and player. Show
 * walks the live hierarchy through EngineHost.Roots and Children and prints what each object
 * displays. An exception from a command is caught, stored in EngineHost.Exceptions and logged, so
 * the loop goes on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part: builds the scenes, loads scene 0 on Android, and reads one command a line
/// from standard input until its end or Application.Quit. Game time moves only on "wait".
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Console.WriteLine("Commands: click NAME, slide NAME VALUE, press NAME, release NAME, key Escape, wait SECONDS, kill, headshot, hurt N, banner show|hide|destroy, show");
		// The first argument, if there is one, names the PlayerPrefs file; with none, Boot gets
		// null.
		Boot(args.Length > 0 ? args[0] : null);
		string line;
		// Quit is tested before reading, so no further line is taken once a command has quit the
		// game; a closed input also ends the loop.
		while (!EngineHost.quit && (line = Console.ReadLine()) != null)
		{
			Run(line);
		}
	}

	/// <summary>Starts the game afresh, with PlayerPrefs kept in prefsFile when one is named.</summary>
	public static void Boot(string prefsFile)
	{
		// Reset must come first because it sets platform back to LinuxEditor, which would undo an
		// earlier Android setting.
		EngineHost.Reset(prefsFile);
		EngineHost.platform = RuntimePlatform.Android;
		// Registering must precede the load, because LoadScene looks scene 0 up among the scenes
		// that RegisterScene stored.
		Scenes.Register();
		EngineHost.LoadScene(0);
	}

	public static void Run(string line)
	{
		// Empty entries are dropped, so runs of spaces count as one; name is empty when only the
		// command word is given.
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string name = words.Length > 1 ? words[1] : "";
		// Only click, slide, press and release change found, so the closing message follows only a
		// failed name lookup.
		bool found = true;
		try
		{
			switch (words.Length > 0 ? words[0] : "")
			{
			case "":
				break;
			case "click":
				found = EngineHost.Click(name);
				break;
			case "slide":
				// A missing value word throws IndexOutOfRangeException, which the catch below
				// logs; with the invariant culture, "0.5" parses the same whatever the machine's
				// locale.
				found = EngineHost.Slide(name, float.Parse(words[2], CultureInfo.InvariantCulture));
				break;
			case "press":
				found = EngineHost.Pointer(name, true);
				break;
			case "release":
				found = EngineHost.Pointer(name, false);
				break;
			case "key":
				// The two frames make a full key stroke. The first Frame moves the key into
				// keysHeld, and the second moves it into keysUp, since nothing presses it again.
				EngineHost.PressKey(Enum.Parse<KeyCode>(name));
				EngineHost.Frame();
				EngineHost.Frame();
				break;
			case "wait":
				// Seconds become frames of 0.02 s, rounded, so "wait 1" runs 50 frames.
				EngineHost.Wait(float.Parse(name, CultureInfo.InvariantCulture));
				break;
			case "kill":
			case "headshot":
				Kill(words[0] == "headshot");
				break;
			case "hurt":
				if (InMission())
				{
					// Damage goes straight into hitPoints with no bound, so a negative N raises
					// them.
					Scenes.player.hitPoints -= float.Parse(name, CultureInfo.InvariantCulture);
				}
				break;
			case "banner":
				Banner(name);
				break;
			case "show":
				Show();
				break;
			default:
				EngineHost.Log("Unknown command: " + line);
				break;
			}
		}
		catch (Exception e)
		{
			EngineHost.Exceptions.Add(e);
			EngineHost.Log(e.GetType().Name + ": " + e.Message);
		}
		if (!found)
		{
			EngineHost.Log("Nothing active is named " + name);
		}
	}

	static bool InMission()
	{
		// Build index 2 is GamePlay, the only scene whose objects Kill and hurt reach through
		// Scenes.
		if (SceneManager.GetActiveScene().buildIndex != 2)
		{
			EngineHost.Log("No mission is running");
			return false;
		}
		return true;
	}

	/// <summary>What an enemy script does as it dies: it goes, and the HUD counts it.</summary>
	static void Kill(bool headshot)
	{
		if (!InMission())
		{
			return;
		}
		// LevelId is 1-based, and LevelManager's children are Level1 to Level30 in order. LevelId
		// 5 therefore picks child 4, "Level5", and with no saved LevelId mission 1 is used.
		Transform level = Scenes.levelManager.transform.GetChild(PlayerPrefs.GetInt("LevelId", 1) - 1);
		// Each command removes only the first active enemy of the current level.
		foreach (Transform enemy in EngineHost.Children(level))
		{
			if (enemy.gameObject.activeSelf)
			{
				enemy.gameObject.SetActive(false);
				if (headshot)
				{
					LevelManager.headshotsCounter++;
				}
				Scenes.gameUI.TargetsCounter();
				Scenes.gameUI.ShowTargetReward();
				return;
			}
		}
		EngineHost.Log("No enemy is left");
	}

	static void Banner(string action)
	{
		// Any other word, or none, does nothing and logs nothing.
		switch (action)
		{
		case "show":
			AdsNetwork.ShowAdmobBanner();
			break;
		case "hide":
			AdsNetwork.HideAdmobBanner();
			break;
		case "destroy":
			AdsNetwork.DestroyAdmobBanner();
			break;
		}
	}

	static void Show()
	{
		Scene scene = SceneManager.GetActiveScene();
		EngineHost.Log("Scene " + scene.buildIndex + " " + scene.name);
		foreach (GameObject root in EngineHost.Roots)
		{
			// Each root starts with an empty path, so printed paths read like "MainMenu/Gold".
			Show(root.transform, "");
		}
		if (scene.buildIndex == 2)
		{
			EngineHost.Log(string.Format("Touch: fire={0} weapon={1} jump={2} crouch={3} zoom={4} sprint={5}", GameUI.doFire, GameUI.switchWeapon, GameUI.doJump, GameUI.doCrouch, GameUI.doZoom, GameUI.doSprint));
		}
	}

	/// <summary>Prints each active object that shows something, or is on with no children, by its path.</summary>
	static void Show(Transform transform, string path)
	{
		GameObject go = transform.gameObject;
		if (!go.activeSelf)
		{
			return;
		}
		path += go.name;
		List<string> shown = new List<string>();
		Text text = go.GetComponent<Text>();
		if (text != null)
		{
			shown.Add("\"" + text.text + "\"");
		}
		Button button = go.GetComponent<Button>();
		if (button != null)
		{
			shown.Add(button.interactable ? "button" : "button (not interactable)");
		}
		Slider slider = go.GetComponent<Slider>();
		if (slider != null)
		{
			shown.Add("slider " + slider.value.ToString(CultureInfo.InvariantCulture));
		}
		Image image = go.GetComponent<Image>();
		if (image != null)
		{
			shown.Add("sprite " + (image.sprite ? image.sprite.name : "none") + ", fill " + image.fillAmount.ToString(CultureInfo.InvariantCulture));
		}
		SkinnedMeshRenderer renderer = go.GetComponent<SkinnedMeshRenderer>();
		if (renderer != null)
		{
			shown.Add("material " + renderer.material);
		}
		AudioSource audio = go.GetComponent<AudioSource>();
		if (audio != null)
		{
			shown.Add((audio.isPlaying ? "playing" : "not playing") + ", volume " + audio.volume.ToString(CultureInfo.InvariantCulture) + ", " + audio.oneShots + " one-shots");
		}
		Animation animation = go.GetComponent<Animation>();
		if (animation != null && animation.lastPlayed != null)
		{
			shown.Add("animation " + animation.lastPlayed);
		}
		if (!transform.position.Equals(new Vector3()))
		{
			shown.Add("at " + transform.position);
		}
		if (!transform.localScale.Equals(new Vector3(1, 1, 1)))
		{
			shown.Add("scale " + transform.localScale);
		}
		// A leaf with nothing to show still prints "on", so active empty objects such as Lock stay
		// visible in the dump. A parent with nothing to show prints no line of its own.
		if (shown.Count == 0 && transform.childCount == 0)
		{
			shown.Add("on");
		}
		if (shown.Count > 0)
		{
			EngineHost.Log(path + ": " + string.Join(", ", shown));
		}
		// Inactive children are dropped by the activeSelf check at the top of the recursive call,
		// so a hidden panel hides its whole subtree.
		foreach (Transform child in EngineHost.Children(transform))
		{
			Show(child, path + "/");
		}
	}
}
