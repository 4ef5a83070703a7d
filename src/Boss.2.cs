using UnityEngine;

/// <summary>
/// Has no behaviour yet.
/// </summary>
public class Boss : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
}
