/*
 * An enemy boat that patrols between xPosionMin and xPosionMax and takes damage from hits. Update
 * turns it around at either bound. ApplyDamage counts a combo shared by every boat through the
 * static componr and gamemanger.hitlast, and scores each hit. When hp reaches 0 it removes the
 * boat and may request a respawn.
 */
using System;
using UnityEngine;

[Serializable]
public class boat : MonoBehaviour
{
	public float speed;

	public float maxSpeed;

	public float minSpeed;

	public float xPosionMax;

	public float xPosionMin;

	public Transform myTransform;

	public Transform respawn;

	public int hp;

	[NonSerialized]
	public static int componr;

	/// <summary>
	/// Turns the boat 180 degrees about z.
	/// </summary>
	public virtual void Awake()
	{
		transform.rotation = Quaternion.Euler(0, 0, 180f);
	}

	public virtual void Start()
	{
		myTransform = transform;
		hp = 6;
	}

	public virtual void Update()
	{
		myTransform.Translate(Vector3.left * speed * Time.deltaTime);
		if (myTransform.position.x < xPosionMin || myTransform.position.x > xPosionMax)
		{
			// Past a bound the boat is pushed 0.5 back inside, mirrored on x and its speed
			// negated; only the lower bound also draws a new speed between minSpeed and maxSpeed
			// first.
			if (myTransform.position.x < xPosionMin)
			{
				speed = UnityEngine.Random.Range(minSpeed, maxSpeed);
				Vector3 position = myTransform.position;
				position.x += 0.5f;
				myTransform.position = position;
				Vector3 localScale = myTransform.localScale;
				localScale.x = -localScale.x;
				myTransform.localScale = localScale;
				speed = -speed;
			}
			if (myTransform.position.x > xPosionMax)
			{
				Vector3 position = myTransform.position;
				position.x -= 0.5f;
				myTransform.position = position;
				Vector3 localScale = myTransform.localScale;
				localScale.x = -localScale.x;
				myTransform.localScale = localScale;
				speed = -speed;
			}
		}
	}

	public virtual void ApplyDamage(float damage)
	{
		// A hit on a different boat than the last one restarts the combo at zero.
		if (gameObject != gamemanger.hitlast)
		{
			Debug.Log("First Time hit");
			componr = 0;
			gamemanger.hitlast = gameObject;
		}
		hp = (int)(hp - damage);
		componr++;
		Vector3 position = transform.position;
		position.y -= 0.1f;
		transform.position = position;
		Debug.Log(hp);
		// Each hit scores 100 times the combo count: six straight hits on one boat give
		// 100+200+...+600 = 2100, plus 500*6 = 3000 on the kill.
		gamemanger.levelScore += 100 * componr;
		if (hp == 0)
		{
			gamemanger.levelScore += 500 * componr;
			gamemanger.enemy--;
			if (gamemanger.enemy < 3)
			{
				UnityEngine.Object.Destroy(gameObject);
			}
			if (gamemanger.enemy >= 3)
			{
				gamemanger.spawnX = 7.1f;
				gamemanger.spawnY = transform.position.y + 0.6f;
				gamemanger.spawnZ = transform.position.z;
				gamemanger.spawnNow = true;
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}
}
