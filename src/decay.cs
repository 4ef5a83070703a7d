/*
 * Destroys its own game object timeTodecay seconds after it starts, using Start as a coroutine.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class decay : MonoBehaviour
{
	public float timeTodecay;

	public virtual void Awake()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(timeTodecay);
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Update()
	{
	}
}
