/*
 * Keeps background music in step with the saved Music setting by checking it every frame, playing
 * on On and pausing on Off. It plays the button clip only while Sound is On, and SetMute sets both
 * sources' volume to zero.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public AudioSource musicAudioSource;
	public AudioSource soundAudioSource;

	public AudioClip button;

	void Update()
	{
		BackgroundMusic();
	}

	void BackgroundMusic()
	{
		if (PlayerPrefs.GetString("Music", "On").Equals("On"))
		{
			if (!musicAudioSource.isPlaying)
			{
				musicAudioSource.Play();
			}
		}
		else if (PlayerPrefs.GetString("Music", "On").Equals("Off"))
		{
			if (musicAudioSource.isPlaying)
			{
				// Pauses rather than stops, so turning music back on resumes from the same point.
				musicAudioSource.Pause();
			}
		}
	}

	public void SetMute()
	{
		musicAudioSource.volume = 0f;
		soundAudioSource.volume = 0f;
	}

	public void ButtonClick()
	{
		if (PlayerPrefs.GetString ("Sound", "On").Equals ("On")) {
			soundAudioSource.PlayOneShot (button);
		}
	}
}
