/*
 * Runs the opening scene. It keeps the screen awake, starts the menu music, writes default
 * PlayerPrefs values on the very first launch, and then moves to the main menu after five seconds.
 */
using UnityEngine;
using DigitalRuby.SoundManagerNamespace;

public class VideoHandler : MonoBehaviour {
	bool isOnce;

	// Use this for initialization
	void Start () {
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
		if (AudioManager.Instance) {
					AudioManager.Instance.PlayMusic("Music1");
		}
	
		
		// SetIntroCounter acts as the first-run marker; every default below is written only when
		// it is absent, so later launches keep the saved progress.
		if(!PlayerPrefs.HasKey("SetIntroCounter"))
		{
			
			PlayerPrefs.SetInt("SetIntroCounter",0);
			PlayerPrefs.SetFloat("SetMusicVolume",1);
			PlayerPrefs.SetFloat("SetSoundVolume",1);
			PlayerPrefs.SetInt("SetVideoCounter",1);
			
			// Per-character values read by code elsewhere; only index 0 is chosen by default
			// through CarIndex.
			PlayerPrefs.SetInt("Car0",0);
			PlayerPrefs.SetInt("Car1",0);
			PlayerPrefs.SetInt("Car2",5);
			PlayerPrefs.SetInt("Car3",7);
			PlayerPrefs.SetInt("Car4",9);
			PlayerPrefs.SetInt("Car5",10);
			
			

			PlayerPrefs.SetInt("CarIndex",0);
			PlayerPrefs.SetInt("UnlockAllTractors",0);
			
			PlayerPrefs.SetInt("UnlockAllLevels",0);
			PlayerPrefs.SetInt("CurrentLevel",1);
			PlayerPrefs.SetInt("TotalUnlockLevels",1);

			PlayerPrefs.SetInt("YouTube",0);
			PlayerPrefs.SetInt("HelpPref",0);
			PlayerPrefs.SetInt("RateCount",0);

		}

		
		// Schedules LoadScene by name after 5 seconds.
		Invoke("LoadScene",5);
	}

	 void LoadScene(){
		
		// Both branches load MainMenu; the first run also sets SetIntroCounter to 1.
		if(PlayerPrefs.GetInt("SetIntroCounter") == 0)
		{
			PlayerPrefs.SetInt("SetIntroCounter",1);
			

			Application.LoadLevel("MainMenu");

		}
		else
		{
			Application.LoadLevel("MainMenu");
		}
		
	}
	
}
