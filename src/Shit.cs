/*
 * A falling projectile that plays its sound on wake, moves down each frame and raycasts ahead. A
 * hit on a collider tagged "boat" sends ApplyDamage(1) upward, spawns shitSpatter and destroys the
 * projectile; otherwise it is destroyed two seconds after it starts.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Shit : MonoBehaviour
{
	public float movespeed;

	public float antToMove;

	public int tid;

	public bool startTime;

	public float distance;

	public Transform shitSpatter;

	public virtual void Awake()
	{
		audio.Play();
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(2f);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Update()
	{
		RaycastHit hitInfo = default(RaycastHit);
		Vector3 direction = transform.TransformDirection(Vector3.down);
		Debug.DrawRay(transform.position, direction * distance, Color.blue);
		transform.Translate(Vector3.down * movespeed * Time.deltaTime);
		if (startTime)
		{
			startTime = false;
		}
		// The ray uses the same local down as the movement, so distance sets how far ahead a boat
		// is detected.
		if (Physics.Raycast(transform.position, direction, out hitInfo, distance) && hitInfo.collider.gameObject.tag == "boat")
		{
			hitInfo.collider.SendMessageUpwards("ApplyDamage", 1f, SendMessageOptions.DontRequireReceiver);
			Debug.Log("Hit");
			UnityEngine.Object.Instantiate(shitSpatter, transform.position, Quaternion.identity);
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
