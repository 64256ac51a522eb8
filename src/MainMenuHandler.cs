/*
 * Drives the main menu by switching between the title, settings and store panels, and shows the
 * coin total stored in PlayerPrefs. On first launch it seeds the coin balance. Its other buttons
 * play a click sound and then open the game-service leaderboard or achievements UI, open a store
 * page, or only log a message. A static Instance property lets other scripts reach the menu, for
 * example to call UpdateCoins after coins change.
 */
using UnityEngine;
using UnityEngine.UI;
using EasyMobile;
using DigitalRuby.SoundManagerNamespace;

public class MainMenuHandler : MonoBehaviour {
	
	public GameObject TitlePanel,SettingPanel,StorePanel;
	public Text TotalCoins;
	public static MainMenuHandler Instance{
		get{
			// Lazily searches the scene the first time this is read, then reuses the cached
			// result; it stays null if no MainMenuHandler exists.
			if (_instance == null) {
							
				_instance =  GameObject.FindObjectOfType<MainMenuHandler>();
			}
			return _instance;
		}
		set{
			_instance = value;
		}
	}
	private static MainMenuHandler _instance = null;

	// Use this for initialization
	void Start () {
		if (AudioManager.Instance) {
					AudioManager.Instance.PlayMusic("Music1");
		}
		SettingPanel.SetActive(false);
		TitlePanel.SetActive(true);
		// The SetPlayerPref key marks that the starting balance was given, so the 1000 coins are
		// granted only once per install.
		if(!PlayerPrefs.HasKey("SetPlayerPref")	)
		{
			PlayerPrefs.SetInt("SetPlayerPref",0) ;
			PlayerPrefs.SetInt("TotalCoins",1000) ;
			
		}
		TotalCoins.text=PlayerPrefs.GetInt("TotalCoins").ToString();
		
	}
	public void CallSettingPanel(){
			if (AudioManager.Instance) {
							AudioManager.Instance.PlaySound ("Button_Click");
			}
		TitlePanel.SetActive(false);
		SettingPanel.SetActive(true);
	}
	public void CallTitlePanel(){
			if (AudioManager.Instance) {
							AudioManager.Instance.PlaySound ("Button_Click");
			}
		TitlePanel.SetActive(true);
		SettingPanel.SetActive(false);
	}
	/// <summary>
	/// Unlike the settings toggles, this never hides SettingPanel; it relies on the store being
	/// opened from the title panel.
	/// </summary>
	public void CallStorePanel(){
			if (AudioManager.Instance) {
							AudioManager.Instance.PlaySound ("Button_Click");
			}
		TitlePanel.SetActive(false);
		StorePanel.SetActive(true);
	} 

	/// <summary>
	/// Re-reads the stored total so the label follows coin changes made elsewhere, for example by
	/// the store.
	/// </summary>
	public void UpdateCoins(){
		TotalCoins.text=PlayerPrefs.GetInt("TotalCoins").ToString();
	}
	public void StartGame(){
		Application.LoadLevel("CharacterSelectionNew");
	}
	
	public void StoreClose(){
			if (AudioManager.Instance) {
							AudioManager.Instance.PlaySound ("Button_Click");
			}
		StorePanel.SetActive(false);
		TitlePanel.SetActive(true);
	}

	public void CallLeaderBoard(){
			if (AudioManager.Instance) {
							AudioManager.Instance.PlaySound ("Button_Click");
			}
			Debug.Log("LeaderBoard");
			GameServiceManager.ShowLeaderboardUI();
	}
	public void CallAchievement(){
			if (AudioManager.Instance) {
							AudioManager.Instance.PlaySound ("Button_Click");
			}
			Debug.Log("Achievement");
			GameServiceManager.ShowAchievementsUI();
	}
	public void CallMoreGames(){
			if (AudioManager.Instance) {
							AudioManager.Instance.PlaySound ("Button_Click");
			}
		Application.OpenURL("https://play.google.com/store/apps/dev?id=DEVELOPER_ID");
		Debug.Log("CallMoreGames");
	}
	/// <summary>
	/// Writes 10 to RateCount, the same counter LevelCompleteHandler increments after each level.
	/// </summary>
	public void CallRateUs(){
			if (AudioManager.Instance) {
							AudioManager.Instance.PlaySound ("Button_Click");
			}
		PlayerPrefs.SetInt("RateCount",10);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fightinggame");
		Debug.Log("CallRateUs");
	}
	/// <summary>
	/// These remaining handlers play the click sound and log a message, and change no state.
	/// </summary>
	public void CallWatchVideo(){
			if (AudioManager.Instance) {
							AudioManager.Instance.PlaySound ("Button_Click");
			}
		Debug.Log("CallWatchVideo");
	}
	public void CallFbShare(){
			if (AudioManager.Instance) {
							AudioManager.Instance.PlaySound ("Button_Click");
			}
		Debug.Log("CallFbShare");
	}
	public void CallUnlockAllHeroes(){
			if (AudioManager.Instance) {
							AudioManager.Instance.PlaySound ("Button_Click");
			}
		Debug.Log("CallUnlockAllHeroes");
	}
	public void CallUnlockAllLevels(){
			if (AudioManager.Instance) {
							AudioManager.Instance.PlaySound ("Button_Click");
			}
		Debug.Log("CallUnlockAllLevels");
	}
	public void CallUnlockAllLevelsAndHeroes(){
			if (AudioManager.Instance) {
							AudioManager.Instance.PlaySound ("Button_Click");
			}
		Debug.Log("CallUnlockAllLevelsAndHeroes");
	}
	
}
