/*
 * Sets normal time scale when enabled and then loads the next scene in build order. From the first
 * scene (build index 0) it waits five seconds first, and from any other scene it loads at once.
 * OnClick opens one of three store pages, chosen by the clicked object's name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour {

    void OnEnable ()
    {
        Time.timeScale = 1f;
        StartCoroutine(LoadScene());
    }

    IEnumerator LoadScene()
    {
        if (SceneManager.GetActiveScene().buildIndex == 0)
        {
            // WaitForSeconds counts scaled time, so the timeScale reset in OnEnable is what keeps
            // this wait from stalling if an earlier scene left time stopped.
            yield return new WaitForSeconds(5f);
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        else
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void OnClick(GameObject _gameObject)
    {
        // Names other than Ad1, Ad2 and Ad3 match no case and do nothing.
        switch (_gameObject.name)
        {
            case "Ad1":
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.first");
                break;
            case "Ad2":
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.second");
                break;
            case "Ad3":
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.third");
                break;
        }
    }
}
