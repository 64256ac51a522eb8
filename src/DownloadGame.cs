/*
 * Adds 5000 coins to the saved total, sets the DownloadGame flag in PlayerPrefs, and refreshes
 * coin displays on whichever menu handler currently exists.
 */
using UnityEngine;

public class DownloadGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void GetRewardedCoins(){
		Debug.Log ("Get Rewared");
		// A missing TotalCoins key reads as 0, so the first reward leaves 5000.
		int count = PlayerPrefs.GetInt ("TotalCoins");
		count += 5000;
		PlayerPrefs.SetInt ("TotalCoins", count);
		if(MainMenuHandler.Instance!=null){
			MainMenuHandler.Instance.UpdateCoins();
		}
		PlayerPrefs.SetInt ("DownloadGame", 1);
		if(BoatSelectionPageHandler.Instance!=null){
			BoatSelectionPageHandler.Instance.TotalCoins.text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
			BoatSelectionPageHandler.Instance.DownloadGame.SetActive(false);
			}
	}
}
