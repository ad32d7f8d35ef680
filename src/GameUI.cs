/*
 * Level HUD that shows ammo, hit targets as "hit/total", health and a countdown timer. It also
 * copies on-screen button presses into static flags. LevelManager parses the targets, time and
 * health label text to decide success or failure, so these text formats must stay as they are.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class GameUI : MonoBehaviour 
{
	public Text bullets;
	public Text targets;

	public Text healthText;
	public Transform healthImage;

	public Text time;
	int minutes;
	int seconds;

	public GameObject pause;
	public Text reward;

	public FPSPlayer fpsPlayer;
	public LevelManager levelManager;
	public PlayerWeapons playerWeapons;

	/// <summary>
	/// Set from the button callbacks at the end of this class. They are static so other scripts can
	/// read them without a reference.
	/// </summary>
	public static bool doFire;
	public static bool doZoom;
	public static bool switchWeapon;
	public static bool doCrouch;
	public static bool doJump;
	public static bool doSprint;
	public static bool switchMode;

	void Start()
	{
		int levelId = PlayerPrefs.GetInt("LevelId", 1);
		LevelTargets(levelId);
		PlayerHealth();
		LevelTime(levelId);
	}

	void Update()
	{
		BulletsCounter();
		PlayerHealth();
	}

	void BulletsCounter()
	{
		this.bullets.text = playerWeapons.CurrentWeaponBehaviorComponent.bulletsLeft + "/" + playerWeapons.CurrentWeaponBehaviorComponent.ammo;
	}

	public void TargetsCounter()
	{
		// Parses the count before '/', adds one and rebuilds the label, so "3/7" becomes "4/7".
		int currentTarget = int.Parse(targets.text.Substring(0, targets.text.IndexOf('/')));
		currentTarget++;
		targets.text = currentTarget + "/" + targets.text.Substring(targets.text.IndexOf('/') + 1);
	}

	void LevelTargets(int _levelId)
	{
		// The total is the child count of LevelManager's child at index LevelId-1, so level 2
		// counts the enemies under child 1.
		targets.text = "0/" + levelManager.transform.GetChild (PlayerPrefs.GetInt ("LevelId", 1)-1).childCount;
	}

	void PlayerHealth()
	{
		healthText.text = Mathf.RoundToInt (fpsPlayer.hitPoints) + "%";
		// The bar's x scale is the rounded health divided by 100. A value of 73.6 rounds to 74,
		// and 1-(26/100) gives 0.74.
		healthImage.GetComponent <RectTransform> ().localScale = new Vector3 (1 - (100 - Mathf.RoundToInt (fpsPlayer.hitPoints)) / 100f, 1, 1);
	}

	void LevelTime(int _levelId)
	{
		// A level not listed here keeps the label's existing text, which is then parsed as the
		// start time.
		switch (_levelId)
		{
		case 1: 
			time.text = "2:00";
			break;
		case 2: 
			time.text = "3:00";
			break;
		case 3: 
			time.text = "3:00";
			break;
		case 4: 
			time.text = "3:00";
			break;
		case 5: 
			time.text = "4:00";
			break;
		case 6: 
			time.text = "4:00";
			break;
		case 7: 
			time.text = "4:00";
			break;
		case 8: 
			time.text = "5:00";
			break;
		case 9: 
			time.text = "5:00";
			break;
		case 10: 
			time.text = "6:00";
			break;
		case 11: 
			time.text = "6:00";
			break;
		case 12: 
			time.text = "7:00";
			break;
		case 13: 
			time.text = "7:00";
			break;
		case 14: 
			time.text = "8:00";
			break;
		case 15: 
			time.text = "8:00";
			break;
		case 16: 
			time.text = "9:00";
			break;
		case 17: 
			time.text = "10:00";
			break;
		case 18: 
			time.text = "11:00";
			break;
		case 19: 
			time.text = "12:00";
			break;
		case 20: 
			time.text = "13:00";
			break;
		case 21: 
			time.text = "14:00";  
			break;
		case 22:
			time.text = "15:00";
			break;
		case 23:
			time.text = "16:00";
			break;
		case 24:
			time.text = "16:00";
			break;
		case 25:
			time.text = "16:00";
			break;
		case 26:
			time.text = "16:00";
			break;
		case 27:
			time.text = "16:00";
			break;
		case 28:
			time.text = "16:00";
			break;
		case 29:
			time.text = "16:00";
			break;
		case 30:
			time.text = "16:00";
			break;
		}

		minutes = int.Parse (time.text.Split (':') [0]);
		seconds = int.Parse (time.text.Split (':') [1]);

		// The first tick comes after one second, then one every second. Invoke runs on scaled
		// time, so pausing with timeScale 0 stops the countdown.
		InvokeRepeating("UpdateTime",1.0f,1.0f);
	}

	void UpdateTime()
	{
		// Borrows a minute when seconds reach zero, so "2:00" becomes 1 and 59 and shows "1:59".
		// Single-digit seconds are zero-padded, as in "1:05".
		if (seconds == 0) 
		{
			seconds = 60;
			minutes--;
		}

		seconds--;

		if (seconds.ToString().Length == 1) 
		{
			time.text = minutes.ToString() + ":0" + seconds.ToString();
		} 
		else 
		{
			time.text = minutes.ToString() + ":" + seconds.ToString();
		}

		// Stops at "0:00", the exact text LevelManager checks for a timeout.
		if (time.text.CompareTo("0:00") == 0) 
		{
			CancelInvoke("UpdateTime");
		}
	}

	public void ShowTargetReward()
	{
		reward.gameObject.SetActive(true);
		// After 0.5 seconds the reward label is hidden and moved back to the anchored origin.
		StartCoroutine(WaitForAnimation (0.5f));
	}

	IEnumerator WaitForAnimation(float _waitTime)
	{
		yield return new WaitForSeconds (_waitTime);

		reward.gameObject.SetActive (false);
		reward.rectTransform.anchoredPosition = new Vector2(0, 0);
	}

	public void OnClick(GameObject _gameObject)
	{
		switch(_gameObject.name)
		{
		case "Pause":
			Time.timeScale = 0;
			pause.SetActive(true);
			AdsNetwork.ShowNonIncentiveAd("chartboost");
			break;
		}
	}
	
	public void OnFire(bool _doFire) 
	{
		doFire = _doFire;
	}
	
	public void OnWeapon(bool _switchWeapon) 
	{
		switchWeapon = _switchWeapon;
	}
	
	public void OnZoom() 
	{
		// Zoom and sprint toggle on each press, while the other inputs take the pressed state they
		// are given.
		doZoom = !doZoom;
	}
	
	public void OnJump(bool _doJump) 
	{
		doJump = _doJump;
	}
	
	public void OnSprint() 
	{
		doSprint = !doSprint;
	}

	public void OnCrouch(bool _doCrouch) 
	{
		doCrouch = _doCrouch;
	}
}
