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
		Vector3 position = transform.position;
		position.y = 7;
		transform.position = position;
	}
	
	// Update is called once per frame
	void Update () {
		// Snaps back to height 7 whenever no level is active.
		if(gamemanger.inLevel == 0){
			Vector3 position = transform.position;
			position.y = 7;
			transform.position = position;
		}
	}
}
