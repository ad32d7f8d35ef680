/*
 * Runs a level whose number comes from the LevelId preference. The player and companion go to that
 * level's spawn points, and the matching child group of enemies is activated with random skins.
 * Every frame it reads GameUI's labels to show the success or fail panel once, and an ad with it.
 * The ms and mf flags make sure only one outcome panel appears, and success also unlocks the next
 * level.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour 
{
	public Transform player;
	public Transform companian;
	public SmoothMouseLook smoothMouseLook;
	public Transform playerPoints;
	public Transform compPoints;
	public Transform wayPoints;
	public Material[] soldierMaterials;
	public static int headshotsCounter;
	public GameUI gameUI;
	bool ms;
	bool mf;

	public GameObject missionSuccess;
	public GameObject missionFail;

	void Awake()
	{
		// Runs in Awake so the positions are set before any Start runs. Spawn points are indexed
		// by LevelId-1.
		SetPlayerPosition (PlayerPrefs.GetInt("LevelId",1));
		companian.gameObject.SetActive (true);
 	}

	void Start()
	{
		Debug.Log ("Current Level is==" + PlayerPrefs.GetInt ("LevelId"));
		SpawnEnemies (PlayerPrefs.GetInt("LevelId", 1));
		StartCoroutine(StartMission());
		headshotsCounter = 0;
	}

	void Update()
	{
		CheckMissionCompleteFlags (PlayerPrefs.GetInt ("LevelId", 1));
		CheckMissionFailFlags();
	}

	void SetPlayerPosition(int _levelId)
	{
		Transform pPosition = playerPoints.GetChild(_levelId-1);
		Transform cPosition = compPoints.GetChild(_levelId-1);
		player.position = pPosition.position;
		// Copies the spawn point's rotation into the mouse-look base rotation, so the view starts
		// facing the way the spawn point faces.
		smoothMouseLook.originalRotation.eulerAngles=new Vector3(pPosition.eulerAngles.x,pPosition.eulerAngles.y,pPosition.eulerAngles.z);
		companian.position = cPosition.position;
		companian.rotation = cPosition.rotation;
	}

	void SpawnEnemies(int _levelId)
	{
		EnableEnemies(_levelId);
	}

	void EnableEnemies(int _levelId)
	{
		for (int i = 0; i < this.transform.GetChild(_levelId-1).childCount; i++)
		{
			this.transform.GetChild(_levelId-1).GetChild(i).gameObject.SetActive(true);
		}

		LoadRandomMaterials(_levelId);
	}

	void LoadRandomMaterials(int _levelId)
	{
		Material randomMaterial;

		for (int j = 0; j < this.transform.GetChild (_levelId - 1).childCount; j++) 
		{
			// Random.Range with integer arguments excludes the upper bound, so only materials 0 to
			// 4 are used.
			randomMaterial = soldierMaterials[Random.Range (0, 5)];

			// Starts at k=2, so the first two children under GetChild(0).GetChild(1) keep their
			// material.
			for (int k = 2; k < this.transform.GetChild (_levelId - 1).GetChild (j).GetChild (0).GetChild (1).childCount; k++) 
			{
				this.transform.GetChild (_levelId - 1).GetChild (j).GetChild (0).GetChild (1).GetChild (k).GetComponent<SkinnedMeshRenderer> ().material = randomMaterial;
			}
		}
	}

	IEnumerator StartMission()
	{		
		yield return new WaitForSeconds(1.5f);

		if(PlayerPrefs.GetString("Sound", "On").Equals("On")) 
		{
			this.gameObject.GetComponent<AudioSource>().Play();
		}
	}

	void CheckMissionCompleteFlags(int _levelId)
	{
		// Success happens when the total equals the hit count, as in "5/5".
		if (int.Parse(gameUI.targets.text.Substring(gameUI.targets.text.IndexOf('/') + 1)).Equals(int.Parse(gameUI.targets.text.Substring(0, gameUI.targets.text.IndexOf('/')))))
		{
			// This runs every frame while the condition holds, so several coroutines start. The ms
			// check makes only the first one act.
			StartCoroutine(EnableSuccessPanel());
		}
	}

	IEnumerator EnableSuccessPanel()
	{
		yield return new WaitForSeconds(1.2f);

		if(!ms)
		{
			ms = true;
			missionSuccess.SetActive (true);

			// Unlocks the next level only when the current one is the highest unlocked, so
			// replaying an earlier level never advances progress, and only when a next level exists.
			if(PlayerPrefs.GetInt("LevelId", 1) == PlayerPrefs.GetInt("UnlockedLevels", 1) && PlayerPrefs.GetInt("UnlockedLevels", 1) < this.transform.childCount)
			{
				PlayerPrefs.SetInt("UnlockedLevels", PlayerPrefs.GetInt("UnlockedLevels", 1) + 1);
			}

			AdsNetwork.ShowNonIncentiveAd("unity");
		}	
	}


	void CheckMissionFailFlags()
	{
		// A timeout shows failure immediately, while death shows it after a delay. Both paths
		// share mf, so only one fail panel and one ad appear, and neither once success showed.
		if(gameUI.time.text.Equals("0:00") && !mf && !ms)
		{
			mf = true;
			missionFail.SetActive(true);
			AdsNetwork.ShowNonIncentiveAd("unity");
		}
		// Parses the number before '%' in the health label, so "0%" starts the delayed fail. A new
		// coroutine starts every frame while health stays below 1.
		if(int.Parse(gameUI.healthText.text.Substring(0, gameUI.healthText.text.IndexOf('%'))) < 1)
		{
			StartCoroutine(EnableFailPanel());
		}
	}

	IEnumerator EnableFailPanel()
	{
		yield return new WaitForSeconds(1.2f);

		if(!mf && !ms)
		{
			mf = true;
			missionFail.SetActive(true);
			AdsNetwork.ShowNonIncentiveAd("unity");
		}
	}
}
