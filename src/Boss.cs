/*
 * Patrols a boss sideways between two x limits and handles hits, combo scoring and death. Update
 * moves it each frame and, past either limit, pushes it back 0.5 units, mirrors its x scale and
 * reverses speed. ApplyDamage spawns a hit effect, advances a combo count shared by all bosses,
 * adds score to gamemanger, and on death destroys the boss, first setting gamemanger spawn fields
 * when at least 3 enemies remain.
 */
using UnityEngine;

[System.Serializable]
public class boss : MonoBehaviour {
	
	public float  speed; 
	public float minSpeed; 
	public float maxSpeed; 
	public float  xPosionMax;
	public float  xPosionMin;
	public Transform myTransform; //ตัวแปรช่อง transform
	 public Transform respawn; 
	public Transform bossgothit; 

	public int hp;
	/// <summary>
	/// Static, so the combo count is shared by every boss and resets only when a different object
	/// is hit.
	/// </summary>
	[System.NonSerialized]
	static public int componr; 

	// Init 
	public void Awake () {
		// Rotating 180 degrees about z turns the local axes that Translate uses in Update.
		transform.rotation = Quaternion.Euler(0, 0, 180);
	}
	public void Start () {
		myTransform = transform;
	}
	
	// Update is called once per frame
	public void Update () {
		//ให้วิ่งอยู่ในสุ่มซ้ายขวา
		myTransform.Translate (Vector3.left * speed * Time.deltaTime);
		
		if(
		    myTransform.position.x < xPosionMin || myTransform.position.x > xPosionMax
		   ) 
		{	 
		
		if(myTransform.position.x < xPosionMin ) {
			// Only the left-limit branch picks a new random speed, and the next step negates it.
			speed = Random.Range(minSpeed, maxSpeed); 
			// The 0.5 push puts the boss back inside the limits, so the flip does not repeat on
			// the next frame.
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
	//ส่งข้อความ apply Damage  
	public void ApplyDamage(float damage)
	{
		Instantiate(bossgothit, transform.position, Quaternion.identity); // emit bossgothit 

		if(gameObject != gamemanger.hitlast) // ตัวมันเองไม่เท่าสุดท้าย มีคนโดนก่อน หรือ ให้ค้พ่าตัวไหน hit ไม่ใช่ตัวนี้ 
		{
			Debug.Log("First Time hit"); 
			componr = 0;
			gamemanger.hitlast = gameObject; 
		}

		// The float result is cast to int, which drops the fraction: hp 10 minus damage 2.5 gives
		// 7.
		hp = (int)(hp - damage);
		componr++; 
		Debug.Log(hp); 
		// Each hit scores 100 times the combo, so the third hit in a row on one boss adds 300.
		gamemanger.levelScore =  gamemanger.levelScore + (100*componr); 
		// The kill bonus, count decrease and removal happen only when hp is exactly 0.
		if (hp == 0) {
			gamemanger.levelScore =  gamemanger.levelScore + (500 * componr); 
			gamemanger.enemy--; 
			
			if (gamemanger.enemy < 3) { 
				Destroy(gameObject); 
			}
			if (gamemanger.enemy >= 3) {
				gamemanger.spawnX = 7.1f;
				gamemanger.spawnZ = transform.position.z;
				gamemanger.spawnNow = true; 
				Destroy(gameObject); 

			}
			
		}
		
	}
}
