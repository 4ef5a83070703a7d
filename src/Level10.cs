/*
 * A still touch on the start texture, if gamemanger.level_10 is set, resets the shared level state
 * and loads scene level.
 */
using UnityEngine;

public class Level10 : MonoBehaviour {
	
	public int level;
	public int antal_enemy;
	public int ammo;
	public GUITexture start;
	
	
	void Update () {
      
	    foreach (Touch touch in Input.touches) {
			
			Debug.Log("Touch me");

          if(touch.phase == TouchPhase.Stationary && start.HitTest(touch.position) && gamemanger.level_10) {
			gamemanger.levelScore = 0;
			gamemanger.enemy = antal_enemy;
			gamemanger.inLevel = 10;
			gamemanger.ammo = ammo;
			// The shared values are set before loading so the next scene reads them.
			Application.LoadLevel(level);

		}
	    }
  }
}
