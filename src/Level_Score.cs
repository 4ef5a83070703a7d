using UnityEngine;

/// <summary>
/// Shows the current level score every frame.
/// </summary>
public class Level_Score : MonoBehaviour {
	
		// Use this for initialization
	void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {
		guiText.text = gamemanger.levelScore.ToString();
	}
}
