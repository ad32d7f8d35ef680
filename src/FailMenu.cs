/*
 * Failure screen that hides the minimap and main panel and plays its sound when sound is on. While
 * RateUs is 0 it swaps to the rate prompt after a delay, and otherwise it pauses the game at once.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
	
public class FailMenu : MonoBehaviour 
{
	public GameObject rateUs;
	public bool fm;

	void Start () 
	{
		GameObject.Find("MiniMapCircle").SetActive(false);
		GameObject.Find("MainPanel").SetActive(false);

		if(PlayerPrefs.GetString("Sound", "On").Equals("On")) 
		{
			this.gameObject.GetComponent<AudioSource>().Play();
		}

		if(PlayerPrefs.GetInt("RateUs", 0) == 0)
		{
			StartCoroutine(ShowRateUS());
		}
		else
		{
			Time.timeScale = 0;
		}
	}

	IEnumerator ShowRateUS()
	{
		// WaitForSeconds uses scaled time, which is why time is frozen only after the wait ends.
		yield return new WaitForSeconds(1.5f);
		Time.timeScale = 0;
		this.gameObject.SetActive(false);
		rateUs.SetActive(true);
		fm = true;
	}

	public void OnClick(GameObject _gameObject)
	{
		switch(_gameObject.name)
		{
		case "Replay":
			Time.timeScale = 1;
			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
			break;

		case "Menu":
			// Loads the scene one build index below the current one.
			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex-1);
			AdsNetwork.ShowNonIncentiveAd("admob");
			break;
		}
	}
}
