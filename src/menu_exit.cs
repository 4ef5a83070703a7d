/*
 * A still touch on the start text sets whatlevel to 0 and quits the application.
 */
using UnityEngine;

public class menu_exit : MonoBehaviour {
	
	public GUIText start;
	
	void Update () {
      
	    foreach (Touch touch in Input.touches) {
			
          if(touch.phase == TouchPhase.Stationary && start.HitTest(touch.position)) {
							//Skifter SCREEN
			gamemanger.whatlevel = 0;
			Application.Quit();
			}
	    }
  }
}
