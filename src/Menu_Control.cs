/*
 * On a left mouse press, casts a ray up to 1000 units from the cursor's world point along the
 * camera's forward axis. If the ray hits an object tagged target, it sends Menu with 1 up that
 * object's hierarchy.
 */
using UnityEngine;

public class Menu_Control : MonoBehaviour {
	
	public Camera myCamera;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		Vector3 point_direction = myCamera.ScreenToWorldPoint(Input.mousePosition);
		Vector3 forward = myCamera.transform.TransformDirection(Vector3.forward);
		
		RaycastHit hit = new RaycastHit();
		
		point_direction = myCamera.ScreenToWorldPoint(Input.mousePosition);
		
		Debug.DrawRay(point_direction, forward*1000 , Color.blue);
		
		if(Input.GetMouseButtonDown(0))
		{
			Debug.Log("Hit Mouse");
			if(Physics.Raycast(point_direction, forward, out hit, 1000) && hit.collider.gameObject.tag == "target")
			{
				
				Debug.Log("Hit Mouse2");
				// DontRequireReceiver lets a target with no Menu method pass without an error.
				hit.collider.SendMessageUpwards("Menu", 1, SendMessageOptions.DontRequireReceiver);
			}
		}
		
	}
}
