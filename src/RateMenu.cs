/*
 * Handles the rate prompt. Rate saves RateUs as 1 and opens the game's store page, and Later just
 * closes the prompt. After either choice, the success or fail menu is reactivated according to
 * flags on those components.
 */
using UnityEngine;

public class RateMenu : MonoBehaviour {

    public GameObject successMenu;
    public GameObject failMenu;

    public void OnClick(GameObject _gameObject)
    {
        switch (_gameObject.name)
        {
            case "Rate":
                gameObject.SetActive(false);
                PlayerPrefs.SetInt("RateUs", 1);
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter.game");
                break;
            case "Later":
                gameObject.SetActive(false);
                break;
        }

        // Runs after any click, including names that match neither case. Both menus are shown if
        // both flags are true.
        if (successMenu.GetComponent<SuccessMenu>().sm)
        {
            successMenu.SetActive(true);
        }

        if (failMenu.GetComponent<FailMenu>().fm)
        {
            failMenu.SetActive(true);
        }
    }
}
