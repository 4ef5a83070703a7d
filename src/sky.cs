/*
 * Moves the object rightward in world space at a random speed. Once it passes xPosionMax, it jumps
 * back to xPosionMin with a new random speed and scale. Awake fills defaults for unset ranges and
 * records the starting scale, so each new scale is drawn relative to that scale and never
 * compounds.
 */
using UnityEngine;

public class sky : MonoBehaviour {

	public float speed;
	
	public float xPosionMax;
	public float xPosionMin;
	
	public float speedMin;
	public float speedMax;

	public float startuplocalScaleX;
	public float startuplocalScaleY;
	public float startuplocalScaleZ;
	
	public float minLocalScale;
	public float maxLocalScale;

	
	public void  Start () {
		
	}
	public void  Awake () {
		if (speedMin == 0) speedMin = 0.07f;
		if (speedMax == 0) speedMax = 0.15f;
		
		if (xPosionMin == 0 && xPosionMax == 0){
			xPosionMin = -7;
			xPosionMax = 7;
		}
		startuplocalScaleX = transform.localScale.x;
		startuplocalScaleY = transform.localScale.y;
		startuplocalScaleZ = transform.localScale.z;
		
		speed = Random.Range(speedMin, speedMax);
		Vector3 scale = transform.localScale;
		// With a startup x scale of 2, minLocalScale 0.5 and maxLocalScale 1.5, the new x scale
		// falls between 1 and 3. These two factors get no defaults.
		scale.x = Random.Range(startuplocalScaleX * minLocalScale, startuplocalScaleX * maxLocalScale);
		scale.y = Random.Range(startuplocalScaleY * minLocalScale, startuplocalScaleY * maxLocalScale);
		scale.z = Random.Range(startuplocalScaleZ * minLocalScale, startuplocalScaleZ * maxLocalScale);
		transform.localScale = scale;
	}
	public void  Update () {
			// speed is in units per second because it is multiplied by Time.deltaTime.
			transform.Translate(Vector3.right * speed * Time.deltaTime, Space.World);
		
		if (transform.position.x > xPosionMax)
		{ 
			speed = Random.Range(speedMin, speedMax);
		Vector3 scale = transform.localScale;
		scale.x = Random.Range(startuplocalScaleX * minLocalScale, startuplocalScaleX * maxLocalScale);
		scale.y = Random.Range(startuplocalScaleY * minLocalScale, startuplocalScaleY * maxLocalScale);
		scale.z = Random.Range(startuplocalScaleZ * minLocalScale, startuplocalScaleZ * maxLocalScale);
		transform.localScale = scale;
			Vector3 position = transform.position;
			position.x = xPosionMin;
			transform.position = position;
		}
	}
}
