using UnityEngine;

/// <summary>
/// Holds the gameplay menus and closes them by name.
/// </summary>
public class UIManager : MonoBehaviour {

	public GameObject[] Menus;

	public void CloseMenu(string _name){
		foreach(GameObject menu in Menus)
		{
			if(menu.name == _name)
			{
				menu.SetActive(false);
			}
		}
	}
}
