/*
 * Keeps level progress, per-level best scores and a gamma value in static fields and PlayerPrefs,
 * spawns boats on request, and decides when a level ends. Awake loads the saved values, and
 * DontDestroyOnLoad keeps the object alive across scene loads, so its fields and coroutines
 * persist. Other code drives it through shared statics: it sets inLevel, enemy and ammo, raises
 * spawnNow after filling spawnX/Y/Z, and raises saveGamma after changing gamma. Update reacts to
 * those flags each frame. The win or lose path shows the endGameScore panel through Endgame1
 * before loading scene 12.
 */
using UnityEngine;
using System.Collections;

public class gamemanger : MonoBehaviour {
	//level var	
	static public int whatlevel;
	/// <summary>
	/// Unlock flags. Awake forces level_1 true, and LoadLevelentre or Addlevel only ever switch the
	/// others on.
	/// </summary>
	static public bool level_1, level_2, level_3, level_4, level_5, level_6, level_7, level_8, level_9, level_10;
	/// <summary>
	/// Best score per level, mirrored in preferences under keys with the same names.
	/// </summary>
	static public int highscoreLevel_1,highscoreLevel_2,highscoreLevel_3,highscoreLevel_4,highscoreLevel_5,highscoreLevel_6,highscoreLevel_7,highscoreLevel_8,highscoreLevel_9,highscoreLevel_10;
	/// <summary>
	/// Best score of the level being played, copied each frame by AddHighscoreToLevel so the GUI
	/// can show it.
	/// </summary>
	static public int highscore;
	public Transform endGameScore;
	/// <summary>
	/// Set once the win path starts, so the win check in Update does not fire again during
	/// Endgame1's three-second wait; Endgame1 or Escape clears it.
	/// </summary>
	public bool updateEndScore;
	//--- end
	static public int inLevel, levelScore, enemy, ammo;
	/// <summary>
	/// Set while WinOrLose is pending. It also blocks the win branch in Update, so if the enemy
	/// count reaches zero during the wait, WinOrLose handles it instead.
	/// </summary>
	public bool waitForWinLose;
	static public GameObject hitlast;
	//spawn vars
	public Transform boat1,boat2,boat3;
	/// <summary>
	/// Target position for the next spawn, read only when spawnNow is set.
	/// </summary>
	static public float spawnX,spawnY,spawnZ;
	static public bool spawnNow;
	public Transform toSpawnNow;
	public int whatTopspawn;
	//--- end
	// gamma manger
	static public bool saveGamma;
	
	/// <summary>
	/// Read by lys as light intensity; written to preferences only when saveGamma is raised.
	/// </summary>
	static public float gamma; 
	public void Awake(){
		
		
		//gammavar
		gamma = PlayerPrefs.GetFloat("gamma");
	
		// A zero result means no value was saved, so 0.5 is stored as the default; a saved gamma
		// of exactly 0 is also reset this way.
		if (gamma == 0){
			gamma = 0.5f;
			PlayerPrefs.SetFloat("gamma", gamma);
			Debug.Log(gamma);
		}
		//end
		
		//highscore
		highscoreLevel_1 = PlayerPrefs.GetInt("highscoreLevel_1");
		highscoreLevel_2 = PlayerPrefs.GetInt("highscoreLevel_2");
		highscoreLevel_3 = PlayerPrefs.GetInt("highscoreLevel_3");
		highscoreLevel_4 = PlayerPrefs.GetInt("highscoreLevel_4");
		highscoreLevel_5 = PlayerPrefs.GetInt("highscoreLevel_5");
		highscoreLevel_6 = PlayerPrefs.GetInt("highscoreLevel_6");
		highscoreLevel_7 = PlayerPrefs.GetInt("highscoreLevel_7");
		highscoreLevel_8 = PlayerPrefs.GetInt("highscoreLevel_8");
		highscoreLevel_9 = PlayerPrefs.GetInt("highscoreLevel_9");
		highscoreLevel_10 = PlayerPrefs.GetInt("highscoreLevel_10");
		//end
		// level var
		whatlevel= PlayerPrefs.GetInt("whatlevel");
		
		// Level 1 is always playable; LoadLevelentre then unlocks the rest up to whatlevel.
		level_1= true;
		LoadLevelentre();
		
		// end
		// Stop destroy
		DontDestroyOnLoad(gameObject);
		
		
	}
	
	public void Start () {
	
	}
	
	public void Update () {
		
		
		//Update gamma
		if(saveGamma == true){
			saveGamma = false;
			PlayerPrefs.SetFloat("gamma", gamma);
		}
		// spawn manger
		if (spawnNow == true){
			// The flag is cleared first so that one request spawns exactly one boat.
			spawnNow = false;
			// The manager moves its own transform to the spawn point and instantiates at that
			// position.
			Vector3 spawnPosition = transform.position;
			spawnPosition.x = spawnX;
			spawnPosition.y = spawnY;
			spawnPosition.z = spawnZ;
			transform.position = spawnPosition;
			// The spawned boat uses Quaternion.identity regardless.
			transform.rotation = Quaternion.Euler(0, 0, 180);
			
			// Levels 1-3 spawn only boat1, 4-6 boat1 or boat2, 7-10 any of the three; the int
			// Random.Range excludes its upper bound, so Range(1,3) yields 1 or 2.
			if(inLevel < 4){
				toSpawnNow = boat1;
			}
			
			if(inLevel < 7 && inLevel > 3){
			whatTopspawn = Random.Range(1,3); 
			if (whatTopspawn == 1) toSpawnNow = boat1;
			if (whatTopspawn == 2) toSpawnNow = boat2;
			}
			
			if(inLevel < 11 && inLevel > 6){
			whatTopspawn = Random.Range(1,4); 
			if (whatTopspawn == 1) toSpawnNow = boat1;
			if (whatTopspawn == 2) toSpawnNow = boat2;
			if (whatTopspawn == 3) toSpawnNow = boat3;
			}
			// Outside levels 1 to 10 no branch above matches, so toSpawnNow keeps its previous
			// value.
			Instantiate (toSpawnNow, transform.position, Quaternion.identity);
		}
		// End manger
		if (Input.GetKey(KeyCode.Escape)) {
				// GetKey is true on every frame the key is held, so this reset repeats until the
				// key is released. It returns to scene 1, lowers the score panel to y 0 and
				// cancels any pending end-of-level coroutine.
				inLevel =0;
				Debug.Log("Load menu");
				Vector3 scorePosition = endGameScore.transform.position;
				scorePosition.y = 0;
				endGameScore.transform.position = scorePosition;
   				Application.LoadLevel (1);
				waitForWinLose = false;
				updateEndScore = false;
				StopAllCoroutines();
			
			Debug.Log(level_2);
   		}
		
		// level score and win/lose manger
		if (inLevel != 0) 
		{
			
			// Runs every frame in a level so the GUI always shows that level's stored best.
			AddHighscoreToLevel();
		}
		
		// Win: all enemies are gone. Each leftover ammo adds 100, so a score of 1500 with 3 shots
		// left becomes 1800 before the highscore comparison.
		if(enemy == 0 && inLevel != 0 && !waitForWinLose && !updateEndScore){
			updateEndScore = true;
			levelScore = levelScore + (ammo * 100);
			Addlevel();
			AddHighscore();
			StartCoroutine (Endgame1());
		}
		
		// Out of ammo with enemies left. The outcome is not decided at once; WinOrLose waits three
		// seconds and then checks enemy again.
		if(enemy != 0 && inLevel != 0 && ammo == 0 && !waitForWinLose){
			waitForWinLose = true;
			StartCoroutine (WinOrLose());
		}
	}
	
	public void OnGUI () {
		// Labels are drawn only while a level is active.
		if (inLevel != 0) { //gui
			GUI.Label (new Rect (10, 10, 200, 100), "Highscore : "+ highscore);
			GUI.Label (new Rect (10, 30, 100, 100), "Score : "+ levelScore);
			GUI.Label (new Rect (10, 50, 100, 100), "Ammo : "+ ammo);
		}
	}
	//Level manger
	public void Addlevel(){
		// Finishing level n unlocks level n+1 and saves it as the furthest reached; level 10
		// unlocks nothing, and replaying an earlier level leaves the saved whatlevel as it is.
		if (inLevel < PlayerPrefs.GetInt("whatlevel")) return;
		// On a fresh save whatlevel reads 0, so finishing level 1 passes the check above and
		// stores 2.
		if (inLevel == 1){
			level_2 = true;
			whatlevel = 2;
			PlayerPrefs.SetInt("whatlevel", whatlevel);
		}
		if (inLevel == 2){
			level_3 = true;
			whatlevel = 3;
			PlayerPrefs.SetInt("whatlevel", whatlevel);
		}
		if (inLevel == 3){
			level_4 = true;
			whatlevel = 4;
			PlayerPrefs.SetInt("whatlevel", whatlevel);
		}
		if (inLevel == 4){
			level_5 = true;
			whatlevel = 5;
			PlayerPrefs.SetInt("whatlevel", whatlevel);
		}
		if (inLevel == 5){
			level_6 = true;
			whatlevel = 6;
			PlayerPrefs.SetInt("whatlevel", whatlevel);
		}
		if (inLevel == 6){
			level_7 = true;
			whatlevel = 7;
			PlayerPrefs.SetInt("whatlevel", whatlevel);
		}
		if (inLevel == 7){
			level_8 = true;
			whatlevel = 8;
			PlayerPrefs.SetInt("whatlevel", whatlevel);
		}
		if (inLevel == 8){
			level_9 = true;
			whatlevel = 9;
			PlayerPrefs.SetInt("whatlevel", whatlevel);
		}
		if (inLevel == 9){
			level_10 = true;
			whatlevel = 10;
			PlayerPrefs.SetInt("whatlevel", whatlevel);
		}
		
	}
	//Add highscore to level
	public void AddHighscoreToLevel(){
		// Levels outside 1 to 10 leave highscore unchanged.
		if(inLevel == 1){
		highscore = highscoreLevel_1;
	}
	if(inLevel == 2){
		highscore = highscoreLevel_2;
	}
	if(inLevel == 3){
		highscore = highscoreLevel_3;
	}
	if(inLevel == 4){
		highscore = highscoreLevel_4;
	}
	if(inLevel == 5){
		highscore = highscoreLevel_5;
	}
	if(inLevel == 6){
		highscore = highscoreLevel_6;
	}
	if(inLevel == 7){
		highscore = highscoreLevel_7;
	}
	if(inLevel == 8){
		highscore = highscoreLevel_8;
	}
	if(inLevel == 9){
		highscore = highscoreLevel_9;
	}
	if(inLevel == 10){
		highscore = highscoreLevel_10;
	}
	}
	// checkbox if highscore is better
	public void AddHighscore(){
	// Only a strictly higher score replaces the record, and it is saved at once; an equal score
	// leaves both the field and the preference untouched.
	if(inLevel == 1)
	{
		if (levelScore > highscoreLevel_1)
		{
			highscoreLevel_1 = levelScore;
			PlayerPrefs.SetInt("highscoreLevel_1", highscoreLevel_1);
		}
	}
	
	if(inLevel == 2)
	{
		if (levelScore > highscoreLevel_2)
		{
			highscoreLevel_2 = levelScore;
			PlayerPrefs.SetInt("highscoreLevel_2", highscoreLevel_2);
		}
	}
	
	if(inLevel == 3)
	{
		if (levelScore > highscoreLevel_3)
		{
			highscoreLevel_3 = levelScore;
			PlayerPrefs.SetInt("highscoreLevel_3", highscoreLevel_3);
		}
	}
	if(inLevel == 4)
	{
		if (levelScore > highscoreLevel_4)
		{
			highscoreLevel_4 = levelScore;
			PlayerPrefs.SetInt("highscoreLevel_4", highscoreLevel_4);
		}
	}
	if(inLevel == 5)
	{
		if (levelScore > highscoreLevel_5)
		{
			highscoreLevel_5 = levelScore;
			PlayerPrefs.SetInt("highscoreLevel_5", highscoreLevel_5);
		}
	}
	if(inLevel == 6)
	{
		if (levelScore > highscoreLevel_6)
		{
			highscoreLevel_6 = levelScore;
			PlayerPrefs.SetInt("highscoreLevel_6", highscoreLevel_6);
		}
	}
	if(inLevel == 7)
	{
		if (levelScore > highscoreLevel_7)
		{
			highscoreLevel_7 = levelScore;
			PlayerPrefs.SetInt("highscoreLevel_7", highscoreLevel_7);
		}
	}
	if(inLevel == 8)
	{
		if (levelScore > highscoreLevel_8)
		{
			highscoreLevel_8 = levelScore;
			PlayerPrefs.SetInt("highscoreLevel_8", highscoreLevel_8);
		}
	}
	if(inLevel == 9)
	{
		if (levelScore > highscoreLevel_9)
		{
			highscoreLevel_9 = levelScore;
			PlayerPrefs.SetInt("highscoreLevel_9", highscoreLevel_9);
		}
	}
	if(inLevel == 10)
	{
		if (levelScore > highscoreLevel_10)
		{
			highscoreLevel_10 = levelScore;
			PlayerPrefs.SetInt("highscoreLevel_10", highscoreLevel_10);
		}
	}
	}
	public void LoadLevelentre(){
			// The thresholds are cumulative: a saved whatlevel of 4 unlocks levels 2, 3 and 4.
			// Flags are only set here, never cleared.
			if(whatlevel > 1) level_2 = true;
			if(whatlevel > 2) level_3 = true;
			if(whatlevel > 3) level_4 = true;
			if(whatlevel > 4) level_5 = true;
			if(whatlevel > 5) level_6 = true;
			if(whatlevel > 6) level_7 = true;
			if(whatlevel > 7) level_8 = true;
			if(whatlevel > 8) level_9 = true;
			if(whatlevel > 9) level_10 = true;
		}
	//--- end
	public IEnumerator  WinOrLose() {
		// The delay gives the enemy count three seconds to reach zero before the outcome is
		// decided.
		yield return new WaitForSeconds(3);
		if (enemy != 0)
		{
			// Setting enemy to 1 makes the enemy == 0 branch below skip, so only one outcome runs.
			enemy = 1;
			AddHighscore();
			StartCoroutine (Endgame1());
		}
		if (enemy == 0)
		{
			Addlevel();
			AddHighscore();
			// inLevel is cleared before Endgame1, so the per-frame win and highscore checks stop
			// during its wait.
			inLevel =0;
			Debug.Log("adgang til næste level");
			StartCoroutine (Endgame1());
		}
	}
	public IEnumerator  Endgame1() {
		//Go to screen
		Vector3 scorePosition = endGameScore.transform.position;
		// The panel sits at y -1.9 for three seconds, then moves to y 7 before scene 12 loads.
		scorePosition.y = -1.9f;
		endGameScore.transform.position = scorePosition;
		yield return new WaitForSeconds(3);
		inLevel =0;
		Debug.Log("adgang til level 2");
		scorePosition = endGameScore.transform.position;
		scorePosition.y = 7;
		endGameScore.transform.position = scorePosition;
   		Application.LoadLevel (12);
			// Clearing both guards here lets the win and lose checks run again in the next level.
			waitForWinLose = false;
			updateEndScore = false;
			Debug.Log(level_2);
	}
}
