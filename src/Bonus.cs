using UnityEngine;

/// <summary>
/// Shows the remaining ammo on its GUIText every frame.
/// </summary>
public class Bonus : MonoBehaviour {

		// Use this for initialization
	void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {
		guiText.text = gamemanger.ammo.ToString();
	}
}
