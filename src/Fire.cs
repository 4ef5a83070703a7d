/*
 * Every touch that begins takes one from gamemanger.ammo and spawns a blaster at this object's
 * position.
 */
using UnityEngine;

public class Fire : MonoBehaviour {

	public Transform blaster;
	
	public Fire(){
		
	}
	
	void Update () {

        foreach (Touch touch in Input.touches) {

          if(touch.phase == TouchPhase.Began){
			gamemanger.ammo -=1;
			Instantiate(blaster,this.transform.position,Quaternion.identity);

		}
		
	    }
    }
}
