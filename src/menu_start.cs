/*
 * A still touch on the start text sets gamemanger.whatlevel to 0 and loads scene level, which is
 * set in the Inspector.
 */
using UnityEngine;

public class menu_start : MonoBehaviour {
	
	public int level;
	public GUIText start;
	
	void Update () {
      
	    foreach (Touch touch in Input.touches) {
			
			Debug.Log("Touch me");

          if(touch.phase == TouchPhase.Stationary && start.HitTest(touch.position)) {
			
			Debug.Log("Klik på High_score");
			//Skifter SCREEN
			gamemanger.whatlevel = 0;
			Application.LoadLevel(level);

		}
	    }
  }
}
