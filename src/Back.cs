/*
 * Loads scene index level when hitBack is set or a stationary touch hits the start text, after
 * setting gamemanger.saveGamma and resetting whatlevel to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class Back : MonoBehaviour
{
	public int level;

	public GUIText start;

	public bool hitBack;

	public virtual void Update()
	{
		if (hitBack)
		{
			// Cleared so one set of the flag triggers one load.
			hitBack = false;
			gamemanger.saveGamma = true;
			Debug.Log("Klik p\u00e5 Setting");
			gamemanger.whatlevel = 0;
			Application.LoadLevel(level);
		}
		foreach (Touch touch in Input.touches)
		{
			Debug.Log("Touch me");
			if (touch.phase == TouchPhase.Stationary && start.HitTest(touch.position))
			{
				gamemanger.saveGamma = true;
				Debug.Log("Klik p\u00e5 Setting");
				gamemanger.whatlevel = 0;
				Application.LoadLevel(level);
			}
		}
	}
}
