/*
 * Scrolls the credits up the screen: y starts at 1000, each Update lowers it by one, and OnGUI
 * draws every label at a fixed offset from y so they move together. Once y falls below -250, scene
 * 1 loads.
 */
using UnityEngine;

public class Credits: MonoBehaviour {
	
	public GUIStyle font;
	public GUIStyle font2;
	
	public float y;
	
	public Credits(){
		y = 1000;
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Moves one unit per frame, so going from 1000 to -251 takes 1251 frames.
		y -= 1.0f;//RIKHED PÅ TEKST
		
		if(y < -250)
			Application.LoadLevel(1);
		
		
	}
	
	void OnGUI() {
		GUI.Label(new Rect(Screen.width/2-40, y, 200, 50), "Directed By", font2);
		GUI.Label(new Rect(Screen.width/2-40, y+20, 200, 50), "Alex Marlow", font);
		
		GUI.Label(new Rect(Screen.width/2-40, y+80, 200, 50), "Lead Programmer", font2);
		GUI.Label(new Rect(Screen.width/2-40, y+100, 200, 50), "Sam Ortega " + "Lindqvist", font);
		
		GUI.Label(new Rect(Screen.width/2-40, y+140, 200, 50), "Sound Designers", font2);
		GUI.Label(new Rect(Screen.width/2-40, y+160, 200, 50), "Alex Marlow", font);
		
		GUI.Label(new Rect(Screen.width/2-40, y+200, 200, 50), "Musik Designer", font2);
		GUI.Label(new Rect(Screen.width/2-40, y+220, 200, 50), "Chris Holm", font);
		
		GUI.Label(new Rect(Screen.width/2-40, y+240, 200, 50), "Robin Hale " + "(Incompetech.com)", font);
	}
}
