/*
 * Loads scene level on a still touch on the highScore text, or once loadSettings becomes true. The
 * flag is cleared first.
 */
using UnityEngine;

public class menu_high_score : MonoBehaviour {
	
	public int level;
	public GUIText highScore;
	public bool loadSettings;
	
	public menu_high_score(){
		
	}
	
	void Update () {
      
		//BLev kaldt af play biblioteket
		if(loadSettings ==  true){
			// Cleared before loading so the request is acted on only once.
			loadSettings = false;
			Application.LoadLevel(level);
		}
	    foreach (Touch touch in Input.touches) {
			
			Debug.Log("Touch me");

          if(touch.phase == TouchPhase.Stationary && highScore.HitTest(touch.position)) {
			
			Debug.Log("Klik på High_score");
			//Skifter SCREEN
			gamemanger.whatlevel = 0;
			Application.LoadLevel(level);
			}
	    }
	}
}
