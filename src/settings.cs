/*
 * Adjusts the shared gamma value in steps of 0.1, through the pushUp and pushDown flags or through
 * touches that begin on the lightUp and lightDown texts.
 */
using System;
using UnityEngine;

[Serializable]
public class settings : MonoBehaviour
{
	public GUIText lightUp;

	public GUIText lightDown;

	public bool pushUp;

	public bool pushDown;

	public virtual void Update()
	{
		// Repeated float steps of 0.1 drift, so these exact checks snap a few drifted values back
		// to the rounded one.
		if (gamemanger.gamma == 0.09999999f)
		{
			gamemanger.gamma = 0.1f;
		}
		if (gamemanger.gamma == 0.7999999f)
		{
			gamemanger.gamma = 0.8f;
		}
		if (gamemanger.gamma == 0.6999999f)
		{
			gamemanger.gamma = 0.7f;
		}
		if (gamemanger.gamma == 0.8000001f)
		{
			gamemanger.gamma = 0.8f;
		}
		if (gamemanger.gamma == 0.9000001f)
		{
			gamemanger.gamma = 0.9f;
		}
		// Each flag moves gamma one step and is then cleared; no step down happens once gamma is
		// at 0.1.
		if (pushDown && gamemanger.gamma > 0.1f)
		{
			pushDown = false;
			gamemanger.gamma -= 0.1f;
		}
		if (pushUp && gamemanger.gamma < 2.4f)
		{
			pushUp = false;
			gamemanger.gamma += 0.1f;
		}
		foreach (Touch touch in Input.touches)
		{
			Debug.Log("Touch me");
			if (touch.phase == TouchPhase.Began && lightUp.HitTest(touch.position) && gamemanger.gamma < 10f)
			{
				gamemanger.gamma += 0.1f;
			}
			if (touch.phase == TouchPhase.Began && lightDown.HitTest(touch.position) && gamemanger.gamma > 0.1f)
			{
				gamemanger.gamma -= 0.1f;
			}
		}
	}
}
