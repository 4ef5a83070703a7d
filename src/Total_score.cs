using UnityEngine;

/// <summary>
/// Each leftover ammo is worth 100 points, e.g. 3 ammo and 450 points gives 750.
/// </summary>
public class Total_score : MonoBehaviour {
	
		// Use this for initialization
	void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {
		guiText.text = (gamemanger.ammo*100+gamemanger.levelScore).ToString();
	}
}
