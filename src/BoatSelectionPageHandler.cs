using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Boat selection page. DownloadGame refreshes its coin label and hides its download button.
/// </summary>
public class BoatSelectionPageHandler : MonoBehaviour {

	public Text TotalCoins;
	public GameObject DownloadGame;
	public static BoatSelectionPageHandler Instance{
		get{
			if (_instance == null) {

				_instance =  GameObject.FindObjectOfType<BoatSelectionPageHandler>();
			}
			return _instance;
		}
	}
	private static BoatSelectionPageHandler _instance = null;
}
