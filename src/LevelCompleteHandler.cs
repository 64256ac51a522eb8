/*
 * Runs once when the level-complete screen loads. It hides the in-game menus, shows the chosen
 * character, grants a random coin reward, and unlocks an achievement for certain level numbers.
 * When the player finished their highest unlocked level, it unlocks the next one and reports a
 * score. All progress is read from and written to PlayerPrefs keys that the other scenes share.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using EasyMobile;
using DigitalRuby.SoundManagerNamespace;

public class LevelCompleteHandler : MonoBehaviour {

	public GameObject[] Characters;
	public UIManager _UIManager;
	public Text TotalCoins,Rewards;
	public int[] RewardVal;
	void Awake () {
		// Awake runs before Start, so the touch controls and HUD are closed before the reward
		// screen is drawn.
		_UIManager=FindObjectOfType<UIManager>();
		_UIManager.CloseMenu("TouchScreenControls");
		_UIManager.CloseMenu("HUD");

	}
	// Use this for initialization
	void Start () {
		// Counts completed levels in RateCount; MainMenuHandler.CallRateUs sets the same key to
		// 10.
		int Rate=PlayerPrefs.GetInt("RateCount");
		Rate++;
		PlayerPrefs.SetInt("RateCount",Rate);
		if (AudioManager.Instance) {
					AudioManager.Instance.PlaySound ("levelComplete");
		}
		foreach(GameObject cr in Characters)
		{
				cr.SetActive(false);
		}
		// CarIndex must be a valid index into Characters; every other entry stays hidden.
		Characters[PlayerPrefs.GetInt("CarIndex")].SetActive(true);

		// The integer overload excludes the upper bound, so this picks 0 to 3 and RewardVal needs
		// at least four entries. For example, with RewardVal {50,100,150,200} and a roll of 2, 150
		// coins are added and shown.
		int random=Random.Range(0,4);
		PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")+RewardVal[random]);
		Rewards.text=""+RewardVal[random];
		TotalCoins.text=""+PlayerPrefs.GetInt("TotalCoins");

		// Achievements are unlocked by passing the name strings exactly as written, not the
		// EM_GPGSIds constants.
		int CurrentLevel=PlayerPrefs.GetInt("CurrentLevel");
		if(CurrentLevel==2)
		{
							GameServiceManager.UnlockAchievement("Finding Infinity");
		}
		if(CurrentLevel==5)
		{
							GameServiceManager.UnlockAchievement("Master Craftsman ");
		}
		if(CurrentLevel==8)
		{
							GameServiceManager.UnlockAchievement("Great Warlord");
		}
		if(CurrentLevel==10)
		{
							GameServiceManager.UnlockAchievement("Glory of the Gods");

		}
		if(CurrentLevel==15)
		{
							GameServiceManager.UnlockAchievement("Warrior Before Time");

		}
		if(CurrentLevel==17)
		{
							GameServiceManager.UnlockAchievement("Breaker of the Chakravyuh ");

		}
		if(CurrentLevel==18)
		{
							GameServiceManager.UnlockAchievement("Achilles of the East ");

		}
		if(CurrentLevel==20)
		{
							GameServiceManager.UnlockAchievement("Master of Bushis ");

		}
		if(CurrentLevel==22)
		{
							GameServiceManager.UnlockAchievement("Cathal");

		}
		if(CurrentLevel==24)
		{
							GameServiceManager.UnlockAchievement("Mighty Duncan ");

		}
		// This is true only when the finished level equals the highest unlocked one. For example,
		// finishing level 5 with TotalUnlockLevels 5 raises it to 6 and reports 5 to the Rank
		// leaderboard. Replaying level 3 changes nothing.
		if(PlayerPrefs.GetInt("CurrentLevel")-PlayerPrefs.GetInt("TotalUnlockLevels")==0)
		{
			PlayerPrefs.SetInt("TotalUnlockLevels",PlayerPrefs.GetInt("TotalUnlockLevels")+1);
			CurrentLevel=PlayerPrefs.GetInt("CurrentLevel");
			GameServiceManager.ReportScore(CurrentLevel,"Rank");
		}

		// Delays the interstitial ad by 1.5 seconds; Invoke finds the method by its name string,
		// so renaming it breaks this call.
		Invoke("ShowAdOnLevelComplete",1.5f);
		Debug.Log("LevelComplete 1");
	}
	public void ShowAdOnLevelComplete(){
		Debug.Log("LevelComplete 2");
		UnityAdsManager.Instance.ShowInterstitialAds();
	}
	//If Click On Button
	public void OnClick(string _click){
		StartCoroutine(ieOnClick(_click));
	} 
	/// <summary>
	/// Waits 0.05 seconds before acting, and plays the click sound only after OnClickComplete has
	/// returned.
	/// </summary>
	IEnumerator ieOnClick(string _click){
					yield return new WaitForSeconds (0.05f);
					OnClickComplete (_click);
					if (AudioManager.Instance) {
									AudioManager.Instance.PlaySound ("Button_Click");
					}
	}
	private void OnClickComplete(string _click){
		switch(_click){
		case "BTN_HOME":
				// Destroys the UI object that was cloned into the scene before switching to
				// character selection.
				Destroy(GameObject.Find("UI(Clone)"));
				Debug.Log("Home");
				Application.LoadLevel("CharacterSelectionNew");
				break;
		case "BTN_MOREGAMES":
				Debug.Log("BTN_MOREGAMES");
				break;
		default:
				break;
		}
	}
}
