/*
 * A still touch on the start text wipes progress: it locks levels 2 through 10, zeroes all ten
 * high scores in gamemanger and in PlayerPrefs, sets whatlevel to 0, and loads scene level.
 */
using UnityEngine;

public class Menu_reset : MonoBehaviour {
	
	public int level;
	public GUIText start;
	
	void Update () {
      
	    foreach (Touch touch in Input.touches) {
			
			Debug.Log("Touch me");

          if(touch.phase == TouchPhase.Stationary && start.HitTest(touch.position)) {

			// level_1 is not touched here, so its flag keeps whatever value it already had.
			gamemanger.level_2 = false;
			gamemanger.level_3 = false;
			gamemanger.level_4 = false;
			gamemanger.level_5 = false;
			gamemanger.level_6 = false;
			gamemanger.level_7 = false;
			gamemanger.level_8 = false;
			gamemanger.level_9 = false;
			gamemanger.level_10 = false;
			gamemanger.highscoreLevel_1 = 0;
			gamemanger.highscoreLevel_2 = 0;
			gamemanger.highscoreLevel_3 = 0;
			gamemanger.highscoreLevel_4 = 0;
			gamemanger.highscoreLevel_5 = 0;
			gamemanger.highscoreLevel_6 = 0;
			gamemanger.highscoreLevel_7 = 0;
			gamemanger.highscoreLevel_8 = 0;
			gamemanger.highscoreLevel_9 = 0;
			gamemanger.highscoreLevel_10 = 0;
			
			// Each key repeats its field's name; writing the zeroes to PlayerPrefs lets the reset
			// outlast a restart for any code that reads these keys.
			PlayerPrefs.SetInt ("highscoreLevel_1", gamemanger.highscoreLevel_1);
			PlayerPrefs.SetInt ("highscoreLevel_2", gamemanger.highscoreLevel_2);
			PlayerPrefs.SetInt ("highscoreLevel_3", gamemanger.highscoreLevel_3);
			PlayerPrefs.SetInt ("highscoreLevel_4", gamemanger.highscoreLevel_4);
			PlayerPrefs.SetInt ("highscoreLevel_5", gamemanger.highscoreLevel_5);
			PlayerPrefs.SetInt ("highscoreLevel_6", gamemanger.highscoreLevel_6);
			PlayerPrefs.SetInt ("highscoreLevel_7", gamemanger.highscoreLevel_7);
			PlayerPrefs.SetInt ("highscoreLevel_8", gamemanger.highscoreLevel_8);
			PlayerPrefs.SetInt ("highscoreLevel_9", gamemanger.highscoreLevel_9);
			PlayerPrefs.SetInt ("highscoreLevel_10", gamemanger.highscoreLevel_10);

			//Skifter SCREEN
			gamemanger.whatlevel = 0;
			// whatlevel is stored the same way, so the reset screen value also persists.
			PlayerPrefs.SetInt ("whatlevel", gamemanger.whatlevel);
			
			Application.LoadLevel(level);

		}
	    }
  }
}
