/*
 * Moves a seagull sideways at a constant speed between two x limits. Past either limit it is
 * pushed back 0.5 units, its x scale is mirrored and the sign of speed is flipped. The speed
 * magnitude never changes.
 */
using UnityEngine;

[System.Serializable]
public class Seagull : MonoBehaviour {
	
	public float  speed;
	public float  xPosionMax;
	public float  xPosionMin;
	public Transform myTransform; //ตัวแปรช่อง transform
	
	public void Start () {
		myTransform = transform;
	}

	/// <summary>
	/// Runs on the physics step, where Time.deltaTime gives the fixed step length.
	/// </summary>
	public void FixedUpdate () {
		//วิ่งตรง
		myTransform.Translate (Vector3.left * speed * Time.deltaTime);
		
		if(
		    myTransform.position.x < xPosionMin || myTransform.position.x > xPosionMax
		   ) 
		{	 
		
		if(myTransform.position.x < xPosionMin ) {
			myTransform.position = new Vector3 (myTransform.position.x+0.5f, myTransform.position.y, myTransform.position.z); 
			myTransform.localScale = new Vector3 (-myTransform.localScale.x, myTransform.localScale.y, myTransform.localScale.z); 
			speed = -speed; 
			
		}
		if(myTransform.position.x > xPosionMax )  
		{
			myTransform.position = new Vector3 (myTransform.position.x-0.5f, myTransform.position.y, myTransform.position.z); 
			myTransform.localScale = new Vector3 (-myTransform.localScale.x, myTransform.localScale.y, myTransform.localScale.z);
			speed = -speed; 
		}
		}
		
	}

	public void Update () {
	}
}
