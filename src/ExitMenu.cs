/*
 * Exit confirmation screen that shows the stored gold and cash, grants cash for a watched rewarded
 * video while it is visible, and routes every button click by the clicked object's name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ExitMenu : MonoBehaviour 
{
	public GameObject mainMenu;
	public Text gold;
	public Text cash;
	public GameObject shop;

	void OnEnable()
	{
		Time.timeScale = 1.0f;
		UpdateGold(PlayerPrefs.GetInt("Gold", 0));
		UpdateCash(PlayerPrefs.GetInt("Cash", 0));
		// Subscribing here and unsubscribing in OnDisable means cash is credited only while this
		// menu is active, and re-enabling it never adds the handler twice.
		AdsNetwork.IncentiveAdReward += GetCashReward;

		// Sets em and clears the other four flags on the shop's StoreMenu before the shop can be
		// opened from this screen.
		shop.GetComponent<StoreMenu>().mm = false;
		shop.GetComponent<StoreMenu>().em = true;
		shop.GetComponent<StoreMenu>().ls = false;
		shop.GetComponent<StoreMenu>().sm = false;
		shop.GetComponent<StoreMenu>().ws = false;
	}

	void OnDisable()
	{
		AdsNetwork.IncentiveAdReward -= GetCashReward;
	}

	void UpdateGold(int _gold)
	{
		gold.text = _gold.ToString();
	}

	void UpdateCash(int _cash)
	{
		cash.text = _cash.ToString();
	}

	void GetCashReward()
	{
		// Adds 500 to the stored cash, so 1200 becomes 1700, then reads the saved value back into
		// the label.
		PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash", 0) + 500);
		cash.text = PlayerPrefs.GetInt("Cash", 0).ToString();
	}

	public void OnClick(GameObject _gameObject)
	{
		// Names that no case matches are ignored. "GetReward" only requests the ad, and the cash
		// arrives later through GetCashReward if a reward event fires.
		switch (_gameObject.name)
		{
		case "Back":
			this.gameObject.SetActive(false);
			mainMenu.SetActive(true);
			break;

		case "Get":
			this.gameObject.SetActive(false);
			shop.SetActive(true);
			break;

		case "GetReward":
			AdsNetwork.ShowIncentiveAd("unity");
			break;

		case "Ad1":
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter.one");
			break;

		case "Ad2":
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter.two");
			break;

		case "Ad3":
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter.three");
			break;

		case "No":
			this.gameObject.SetActive(false);
			mainMenu.SetActive(true);
			break;
			
		case "Yes":
			Application.Quit();
			break;

		case "More":
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
			break;

		case "Rate":
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter.main");
			break;
		}
	}
}
