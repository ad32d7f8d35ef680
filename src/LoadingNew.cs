/*
 * On enable, starts loading the GamePlay scene in the background while a timer fills a progress
 * bar by ten percent each second. The scene is held back until the timer reaches 90, when
 * ActivateScene lets it switch in. The bar's fill follows the timer, not the actual load progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingNew : MonoBehaviour
{

    private AsyncOperation async;

	private string sceneName = string.Empty;

	void OnEnable()
	{
		Time.timeScale = 1f;
        sceneName = "GamePlay";
        
        StartCoroutine(LoadScene());
        Debug.Log("Scene Name===" + sceneName);
		
	}
    IEnumerator LoadScene()
    {
        if (sceneName == string.Empty){
        yield break;
        }

       
        load();
        async = Application.LoadLevelAsync(sceneName);
        // Holding activation keeps the loaded scene from replacing this one until ActivateScene
        // sets the flag back to true.
        async.allowSceneActivation = false;
        yield return async;


    }



    public void ActivateScene()
    {
        if (async != null)
        {

            async.allowSceneActivation = true;
        }
    }

    private string str = string.Empty;
	private float perx;
	public Image bar;

	void load()
	{
		// The first tick comes after 0.3 s and the rest follow once per second, so ten ticks of
		// +10 take perx from 0 to 100.
		InvokeRepeating ("ProgressBarCount",0.3f,1f);
	}

    void ProgressBarCount()
    {
        perx += 10;

        // On the ninth tick, at about 8.3 s, perx equals 90 and the scene is allowed to activate.
        if (perx == 90)
        {
            ActivateScene();
        }
        if (perx == 100)
        {

            CancelInvoke("ProgressBarCount");

        }

        // Maps perx onto the 0 to 1 fill range; for example, 30 gives 0.3.
        bar.GetComponent<Image>().fillAmount = (perx / 100);
    }

}
