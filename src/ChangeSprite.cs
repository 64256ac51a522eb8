using UnityEngine;
using UnityEngine.UI;

public class ChangeSprite : MonoBehaviour {

	public Sprite[] mySprite;

	// Use this for initialization
	void Start () {
		// Needs an Image here and at least two sprites assigned.
		GetComponent<Image> ().sprite = mySprite [1];
	}
	
	// Update is called once per frame
	void Update () {

	}
}
