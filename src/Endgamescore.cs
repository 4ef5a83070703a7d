using UnityEngine;

public class Endgamescore : MonoBehaviour {
	
	public Endgamescore(){
		
	}
	// Use this for initialization
	void Awake() {
		// Kept alive across scene loads so the same object is reused between levels.
		DontDestroyOnLoad(gameObject);
	}
	
	void Start () {
		int y = 7;
		Vector3 x = transform.position;
		x.y = y;
		transform.position = x;
	}
	
	// Update is called once per frame
	void Update () {
		// Snaps back to height 7 whenever no level is active.
		if(gamemanger.inLevel == 0){
			int y = 7;
			Vector3 x = transform.position;
			x.y = y;
			transform.position = x;
		}
	}
}
