using UnityEngine;

public class Highscore_level4 : MonoBehaviour {
	
	// Use this for initialization
	public Highscore_level4(){
		
	}

	void Awake () {
		Debug.Log("Load Level 15/HighScore");
	}
	
	/// <summary>
	/// Read once at start, so later changes show only after a reload.
	/// </summary>
	void Start () {
		guiText.text = gamemanger.highscoreLevel_4.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
