using UnityEngine;

/// <summary>
/// Shows the current brightness value as text each frame.
/// </summary>
public class showgamma : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		guiText.text = gamemanger.gamma.ToString();
		Debug.Log(gamemanger.gamma);
	}
}
