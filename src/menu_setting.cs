/*
 * Has a Menu method matching the message Menu_Control sends; it loads scene 12.
 */
using UnityEngine;

public class menu_setting : MonoBehaviour {
	
		// Use this for initialization
	public menu_setting(){
		
	}

	
	
	public void Menu(float damage){
		Debug.Log("Klik på setting");
		Application.LoadLevel(12);
	}
}
