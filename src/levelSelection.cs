/*
 * Controls the level select screen. The 25 levels are split over two panels with next and previous
 * buttons. The screen opens on the panel that holds the player's furthest progress, and
 * CheckUnlockLevels toggles one Image per level from the TotalUnlockLevels count in PlayerPrefs.
 * Picking a level stores it in CurrentLevel and loads the Loading scene, and LevelCompleteHandler
 * later reads that key.
 */
using UnityEngine;
using UnityEngine.UI;
using DigitalRuby.SoundManagerNamespace;
public class levelSelection : MonoBehaviour {
	public static levelSelection Instance{
		get{
			if (_instance == null) {
							
				_instance =  GameObject.FindObjectOfType<levelSelection>();
			}
			return _instance;
		}
		set{
			_instance = value;
		}
	}
	private static levelSelection _instance = null;
	public GameObject LevelPart1,LevelPart2;
	public GameObject BtnNext,BtnPrev;
	/// <summary>
	/// A cached copy of the PlayerPrefs value; CheckUnlockLevels refreshes it on every call.
	/// </summary>
	private int TotalUnlockLevels;
	public  GameObject BtnUnlockAllLevels;
	
	[Space(10)]
	[SerializeField]
	private Image[] _Levels;
	// Use this for initialization
	void Start () {
		// This check runs before the first-run defaults below are written. A missing key reads as
		// 0, so a new player starts on the first panel.
		if(PlayerPrefs.GetInt("TotalUnlockLevels") < 16)
		{
			LevelPart1.SetActive(true);
			LevelPart2.SetActive(false);
			BtnNext.SetActive(true);
			BtnPrev.SetActive(false);
		}else{
			LevelPart1.SetActive(false);
			LevelPart2.SetActive(true);
			BtnNext.SetActive(false);
			BtnPrev.SetActive(true);
		}
		// Seeds level progress the first time this screen opens, even if VideoHandler already set
		// the same keys.
		if(!PlayerPrefs.HasKey("levelselection"))
		{
			PlayerPrefs.SetInt("levelselection",1);
			PlayerPrefs.SetInt("CurrentLevel",1);
			PlayerPrefs.SetInt("TotalUnlockLevels",1);
		}
		TotalUnlockLevels=PlayerPrefs.GetInt("TotalUnlockLevels");
		CheckUnlockLevels();
		
	}
	public void CallNextPart(){
					LevelPart1.SetActive(false);
					LevelPart2.SetActive(true);
					BtnNext.SetActive(false);
					BtnPrev.SetActive(true);
	}
	public void CallPrevPart(){
					LevelPart1.SetActive(true);
					LevelPart2.SetActive(false);
					BtnNext.SetActive(true);
					BtnPrev.SetActive(false);
	}
	void Example(){
		Application.LoadLevel("HighScore");
	}
	/// <summary>
	/// Called with the 1-based level number that LevelCompleteHandler compares against
	/// TotalUnlockLevels.
	/// </summary>
	public void LoadScene(int i){
			if (AudioManager.Instance) {
							AudioManager.Instance.PlaySound ("Button_Click");
			}
			Application.LoadLevel("Loading");
			PlayerPrefs.SetInt("CurrentLevel",i);
			Debug.Log("Current Level"+PlayerPrefs.GetInt("CurrentLevel"));
	}
	public void LevelSelection(){
			if (AudioManager.Instance) {
							AudioManager.Instance.PlaySound ("Button_Click");
			}
		Application.LoadLevel("LevelSelection");
	}
	public void MainMenu(){
		Application.LoadLevel("CharacterSelectionNew");
	}
	public void WatchVideo(){
			if (AudioManager.Instance) {
							AudioManager.Instance.PlaySound ("Button_Click");
			}
		Debug.Log("WatchVideo");
	}
	public void CallUnlockAllLevels(){
			if (AudioManager.Instance) {
							AudioManager.Instance.PlaySound ("Button_Click");
			}
		Debug.Log("CallUnlockAllLevels");
	}
	/// <summary>
	/// Shows the unlock-all button only while the UnlockAllLevels flag is 0.
	/// </summary>
	public void CheckUnlockLevels(){
			TotalUnlockLevels=PlayerPrefs.GetInt("TotalUnlockLevels");
		
			if(PlayerPrefs.GetInt("UnlockAllLevels") == 0 )
			{
				BtnUnlockAllLevels.SetActive(true);
				
			}else{
					BtnUnlockAllLevels.SetActive(false);
			}
		
			// Assumes _Levels has at least 25 entries. Indices below TotalUnlockLevels are hidden
			// and the rest are shown, so with TotalUnlockLevels 3, entries 0 to 2 are hidden and 3
			// to 24 are shown.
			for(int i=0;i<25;i++)
			{

				if(i<TotalUnlockLevels ) 
				{	
					_Levels[i].gameObject.SetActive(false);
				}else{
					_Levels[i].gameObject.SetActive(true);
				}					
			}
	
	}
}
