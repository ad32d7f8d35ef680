using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The mission success screen, the twin of FailMenu. It pays the mission's rewards and counts its
/// stars from the HUD as the screen first shows.
/// </summary>
public class SuccessMenu : MonoBehaviour 
{
	public GameObject rateUs;
	public bool sm;
	public static bool showLevelSelection;

	public GameUI gameUI;
	public Text goldReward;
	public Text cashReward;
	public Image[] stars;

	void Start () 
	{
		GameObject.Find("MiniMapCircle").SetActive(false);
		GameObject.Find("MainPanel").SetActive(false);

		MissionRewards();
		MissionStars(PlayerPrefs.GetInt("LevelId", 1));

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

	void MissionRewards()
	{
		PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold", 0) + LevelSelection.missionGoldReward);
		PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash", 0) + LevelSelection.missionCashReward);
		goldReward.text = "+" + LevelSelection.missionGoldReward;
		cashReward.text = "+" + LevelSelection.missionCashReward;
	}

	/// <summary>
	/// One star each for the targets found, the headshots and the seconds left ("m:ss") reaching
	/// the mission's conditions. A better count than the saved one is saved.
	/// </summary>
	void MissionStars(int _levelId)
	{
		int found = int.Parse(gameUI.targets.text.Substring(0, gameUI.targets.text.IndexOf('/')));
		string[] time = gameUI.time.text.Split(':');
		int secondsLeft = int.Parse(time[0]) * 60 + int.Parse(time[1]);
		int count = 0;

		if (found >= LevelSelection.missionStar1Condition)
		{
			count++;
		}
		if (LevelManager.headshotsCounter >= LevelSelection.missionStar2Condition)
		{
			count++;
		}
		if (secondsLeft >= LevelSelection.missionStar3Condition)
		{
			count++;
		}

		for (int i = 0; i < count; i++)
		{
			stars[i].sprite = Resources.Load<Sprite>("Graphics/GameMenu/GoldStar");
		}

		if (count > PlayerPrefs.GetInt("Stars" + _levelId, 0))
		{
			PlayerPrefs.SetInt("Stars" + _levelId, count);
		}
	}

	IEnumerator ShowRateUS()
	{
		yield return new WaitForSeconds(1.5f);
		Time.timeScale = 0;
		this.gameObject.SetActive(false);
		rateUs.SetActive(true);
		sm = true;
	}

	public void OnClick(GameObject _gameObject)
	{
		switch(_gameObject.name)
		{
		case "Next":
			// MenuUI.Start reads and clears this, and opens level selection at once.
			showLevelSelection = true;
			goto case "Menu";

		case "Replay":
			Time.timeScale = 1;
			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
			break;

		case "Menu":
			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex-1);
			AdsNetwork.ShowNonIncentiveAd("admob");
			break;
		}
	}
}
