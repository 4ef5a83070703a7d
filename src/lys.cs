using UnityEngine;

/// <summary>
/// Keeps this object's light intensity equal to the shared brightness setting every frame.
/// </summary>
public class lys : MonoBehaviour {

	// Use this for initialization
	public void Start () {
		light.intensity = gamemanger.gamma;
	}
	
	// Update is called once per frame
	public void Update () {
		light.intensity = gamemanger.gamma;
	}
}
