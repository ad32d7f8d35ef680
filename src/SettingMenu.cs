/*
 * Runs the settings panel. On enable it shows saved gold and cash, subscribes to the rewarded-ad
 * event for a 500 cash grant, and loads saved sensitivity, music and sound into the controls.
 * Clicks are dispatched by object name to return to the main menu, open the shop, request a
 * rewarded ad, open outside store pages or save a setting. Each On and Off pair is kept opposite,
 * with the button for the current state disabled. SoundManager reads the same Music and Sound
 * keys.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingMenu : MonoBehaviour
{

    public GameObject mainMenu;

    public Text gold;
    public Text cash;

    public GameObject shop;

    public Slider sliderImage;
    public Text sliderText;
    public Button musicOn;
    public Button musicOff;
    public Button soundOn;
    public Button soundOff;

    void OnEnable()
    {
        Time.timeScale = 1f;
        UpdateGold(PlayerPrefs.GetInt("Gold", 0));
        UpdateCash(PlayerPrefs.GetInt("Cash", 0));
        // Paired with the removal in OnDisable, so the reward credits only while this panel is
        // enabled, the same way MenuUI subscribes.
        AdsNetwork.IncentiveAdReward += new AdsNetwork.AdReward(GetCashReward);
        SavedSettings();

        // Only sm is set true here, where MenuUI sets only mm.
        shop.GetComponent<StoreMenu>().mm = false;
        shop.GetComponent<StoreMenu>().em = false;
        shop.GetComponent<StoreMenu>().ls = false;
        shop.GetComponent<StoreMenu>().sm = true;
				shop.GetComponent<StoreMenu>().ws = false;
    }

    void OnDisable()
    {
        AdsNetwork.IncentiveAdReward -= new AdsNetwork.AdReward(GetCashReward);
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
        // Adds 500 to the stored cash, so 0 becomes 500, and shows the result.
        PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash", 0) + 500);
        cash.text = PlayerPrefs.GetInt("Cash", 0).ToString();
    }

    void SavedSettings()
    {
        sliderImage.value = PlayerPrefs.GetFloat("Sensitivity", 0.5f);
        // A saved sensitivity of 0.25 is displayed as 25%.
        sliderText.text = Mathf.RoundToInt(PlayerPrefs.GetFloat("Sensitivity", 0.5f) * 100).ToString() + "%";

        // Music is read with a default of On, so with no saved value MusicOn is disabled and
        // MusicOff is enabled.
        if (PlayerPrefs.GetString("Music", "On").Equals("On"))
        {
            musicOn.interactable = false;
            musicOff.interactable = true;
        }
        else if (PlayerPrefs.GetString("Music", "On").Equals("Off"))
        {
            musicOn.interactable = true;
            musicOff.interactable = false;
        }
		
		// A stored value other than On or Off leaves the sound buttons untouched.
		if (PlayerPrefs.GetString("Sound", "On").Equals("On"))
        {
            soundOn.interactable = false;
            soundOff.interactable = true;
        }
        else if (PlayerPrefs.GetString("Sound", "On").Equals("Off"))
        {
            soundOn.interactable = true;
            soundOff.interactable = false;
        }
    }

    public void OnClick(GameObject _gameObject)
    {
        switch (_gameObject.name)
        {
            // Returns to the main menu panel, whose OnEnable refreshes gold and cash again.
            case "Back":
                gameObject.SetActive(false);
                mainMenu.SetActive(true);
                break;
            case "Get":
                gameObject.SetActive(false);
                shop.SetActive(true);
                break;
            case "GetReward":
                AdsNetwork.ShowIncentiveAd("unity");
                break;
            case "Ad1":
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.first");
                break;
            case "Ad2":
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.second");
                break;
            case "Ad3":
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.third");
                break;
            case "Sensitivity":
                // Saves the slider's current value and refreshes the label from the saved value.
                PlayerPrefs.SetFloat("Sensitivity", sliderImage.value);
                sliderText.text = Mathf.RoundToInt(PlayerPrefs.GetFloat("Sensitivity", 0.5f) * 100).ToString() + "%";
                break;
            case "MusicOn":
                // Writes the key that SoundManager polls every frame, so playback follows the
                // change on its next Update.
                PlayerPrefs.SetString("Music", "On");
                musicOn.interactable = false;
                musicOff.interactable = true;
                break;
            case "MusicOff":
                PlayerPrefs.SetString("Music", "Off");
                musicOn.interactable = true;
                musicOff.interactable = false;
                break;
            case "SoundOn":
                // SoundManager.ButtonClick checks this key before playing the click clip.
                PlayerPrefs.SetString("Sound", "On");
                soundOn.interactable = false;
                soundOff.interactable = true;
                break;
            case "SoundOff":
                PlayerPrefs.SetString("Sound", "Off");
                soundOn.interactable = true;
                soundOff.interactable = false;
                break;
            case "More":
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
                break;
            case "Rate":
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter.game");
                break;
        }
    }
}
