/*
 * Pulses a marker arrow and places it at a fixed spot for the current level. Update starts the
 * Blinking_Arrow coroutine whenever blinkingArrow is clear, and the coroutine clears that flag
 * after its last step. The pulse therefore repeats without two cycles overlapping.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class arrow : MonoBehaviour
{
	public float timeOut;

	public bool blinkingArrow;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!blinkingArrow)
		{
			blinkingArrow = true;
			StartCoroutine(Blinking_Arrow());
		}
		// The checks run in order, so if several level flags are true the last one, level_10 at
		// the latest, decides the position.
		if (gamemanger.level_1)
		{
			transform.position = new Vector3(1.1f, 2f, -53f);
		}
		if (gamemanger.level_2)
		{
			transform.position = new Vector3(-0.5f, 1.8f, -53f);
		}
		if (gamemanger.level_3)
		{
			transform.position = new Vector3(-2.5f, 1.5f, -53f);
		}
		if (gamemanger.level_4)
		{
			transform.position = new Vector3(-3.2f, -0.4f, -53f);
		}
		if (gamemanger.level_5)
		{
			transform.position = new Vector3(-1.7f, -0.9f, -53f);
		}
		if (gamemanger.level_6)
		{
			transform.position = new Vector3(-0.2f, -1f, -53f);
		}
		if (gamemanger.level_7)
		{
			transform.position = new Vector3(2.1f, -1f, -53f);
		}
		if (gamemanger.level_8)
		{
			transform.position = new Vector3(3.36f, -0.1f, -53f);
		}
		if (gamemanger.level_9)
		{
			transform.position = new Vector3(2.1f, 0.8f, -53f);
		}
		if (gamemanger.level_10)
		{
			transform.position = new Vector3(0f, 0.4f, -53f);
		}
	}

	/// <summary>
	/// Steps the scale through 0.4, 0.3, 0.2 and 0.3, waiting timeOut seconds before each step, so
	/// one cycle lasts four times timeOut.
	/// </summary>
	public virtual IEnumerator Blinking_Arrow()
	{
		yield return new WaitForSeconds(timeOut);
		transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
		yield return new WaitForSeconds(timeOut);
		transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
		yield return new WaitForSeconds(timeOut);
		transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
		yield return new WaitForSeconds(timeOut);
		transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
		blinkingArrow = false;
	}
}
