/*
 * Runs the pause panel. On enable it hides the main HUD panel and minimap and loads the saved
 * sensitivity, music and sound settings into the controls. Button clicks, dispatched by object
 * name, resume play, restart, return to the previous scene in build order, or save a setting. Each
 * On and Off button pair is kept opposite, with the button for the current state disabled.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PauseMenu : MonoBehaviour
{

    public GameObject mainPanel;
    public GameObject miniMap;

    public Slider sliderImage;
    public Text sliderText;
    public Button musicOn;
    public Button musicOff;
    public Button soundOn;
    public Button soundOff;

    void OnEnable()
    {
        mainPanel.SetActive(false);
        miniMap.SetActive(false);
        SavedSettings();
    }

    void SavedSettings()
    {
        sliderImage.value = PlayerPrefs.GetFloat("Sensitivity", 0.5f);
        // Shows the slider value as a percent: 0.5 becomes 50%, and 0.374 rounds to 37%.
        sliderText.text = Mathf.RoundToInt(PlayerPrefs.GetFloat("Sensitivity", 0.5f) * 100).ToString() + "%";

        // Music defaults to On. A stored value that is neither On nor Off leaves both buttons as
        // they were.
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
            case "Menu":
                // Loads the scene one below the current build index, then asks AdsNetwork for a
                // non-rewarded ad.
                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
                AdsNetwork.ShowNonIncentiveAd("admob");
                break;
            case "Resume":
                // Restores the time scale before hiding this panel and showing the HUD panel and
                // minimap again.
                Time.timeScale = 1f;
                gameObject.SetActive(false);
                mainPanel.SetActive(true);
                miniMap.SetActive(true);
                break;
            case "Restart":
                Time.timeScale = 1f;
                // Reloading the current build index starts the level again from its initial state.
                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
                break;
            case "Sensitivity":
                // Saves the slider's current value, then reads it back to refresh the label.
                PlayerPrefs.SetFloat("Sensitivity", sliderImage.value);
                sliderText.text = Mathf.RoundToInt(PlayerPrefs.GetFloat("Sensitivity", 0.5f) * 100).ToString() + "%";
                break;
            case "MusicOn":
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
                PlayerPrefs.SetString("Sound", "On");
                soundOn.interactable = false;
                soundOff.interactable = true;
                break;
            case "SoundOff":
                PlayerPrefs.SetString("Sound", "Off");
                soundOn.interactable = true;
                soundOff.interactable = false;
                break;
        }
    }
}
