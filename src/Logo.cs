using UnityEngine;

public class Logo: MonoBehaviour {
	
	public Texture logo;
	public Texture logo2;
			
	public string firmaNavn;
	public string slogan;
	public string programNavn;
	public string copyRight;
	
	public float gameVersion;
	
	public GUIStyle style;
	public GUIStyle style2;
	
	public float firmaNavnX;
	public float firmaNavnY;
	public float sloganNavnX;
	public float sloganNavnY;
	public float programNavnX;
	public float programNavnY;	
		
	public float timeForloadlevel;
	
	public Logo(){
		firmaNavn = "Northgate Games";
		slogan = "Are you game?";
		programNavn = "Holy Snit";
		copyRight = "A Sam Lindqvist Production Copyright© 2012-2013";
		gameVersion = 0.01f;
		
		firmaNavnX =  125;
		firmaNavnY = 40;
		sloganNavnX = 100;
		programNavnX = 160;
		programNavnY = 160;	
	}
	
	// Use this for initialization
	void Awake () {
		// A zero value, including a zero set in the Inspector, becomes 5.
		if(timeForloadlevel == 0)
			timeForloadlevel = 5; // Hvor mange sek til den skifter til en ny level
	}
	
	void Start () {
		// Runs after serialized values load, so any slogan set in the Inspector is replaced.
		slogan = "Are you game?";
		
	}
		
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI(){
		GUI.Label(new Rect(Screen.width / 2 - programNavnX , Screen.height / 4 - programNavnY ,120, 20), programNavn, style);		
		GUI.Label(new Rect(Screen.width / 2 - firmaNavnX , Screen.height / 4 - firmaNavnY ,120, 20), firmaNavn, style);
		// Screen.height / 4*3 is three quarters of the way down; the slogan sits sloganNavnY below
		// that, and the constructor leaves that offset at 0.
		GUI.Label(new Rect(Screen.width / 2 - sloganNavnX  , Screen.height / 4*3 + sloganNavnY ,120, 20), slogan, style);
		// Both logos are half the screen wide less 20, with their left edges 240 pixels apart.
		GUI.DrawTexture(new Rect(Screen.width/4 -120, Screen.height/4, Screen.width/2-20, Screen.height/2-20), logo);
		GUI.DrawTexture(new Rect(Screen.width/4 +120, Screen.height/4, Screen.width/2-20, Screen.height/2-20), logo2);
		
		GUI.Label(new Rect(Screen.width - 315, Screen.height - 30,315, 50), copyRight, style2);//FRAZE
		GUI.Label(new Rect(10, Screen.height - 30 ,200, 50), "Version " + gameVersion, style2);//TALE om version
	}
	
}
