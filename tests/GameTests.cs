// The game's jobs, played through the scenes that the start builds, one test at a time.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests share Engine's lists, the scripts' statics and the one prefs file in the working
/// directory, which is why the assembly attribute runs them one at a time.
/// </summary>
public class GameTests {

	// Each test starts with nothing saved.
	public GameTests() {
		PlayerPrefs.DeleteAll();
	}

	// Starts the game anew from what is saved: the scripts' statics back at their defaults.
	static void Restart() {
		Engine.Reset();
		// Each public static field of every type in the scripts' assembly goes to its type's
		// default (zero, false or null), not to any other value its initializer gave.
		foreach (FieldInfo field in typeof(gamemanger).Assembly.GetTypes().SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public))) {
			field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		}
		Game.Begin();
	}

	static GameObject Find(string name) {
		// First throws when no live object has the name; with several, the earliest made wins.
		return Engine.objects.First(thing => thing.name == name);
	}

	static void Tap(string name) {
		// The screen point is the centre of the element's hit box, so the touch always lands on
		// it: Start at viewport (0.5, 0.6) is (427, 288).
		Vector2 point = Find(name).GetComponent<GUIElement>().screenPoint;
		Game.Touch(point.x, point.y);
	}

	// A click skips the splash.
	static void OpenMenu() {
		Restart();
		Game.Click(0, 0);
	}

	static void OpenMap() {
		OpenMenu();
		Tap("Start");
	}

	static string Text(string name) {
		return Find(name).GetComponent<GUIText>().text;
	}

	// Six quick drops on the boat under the seagull, then time for them to land.
	static void SinkBoatBelow() {
		// Each Touch takes three frames, and Wait(1) adds 61.
		for (int drop = 0; drop < 6; drop++) Game.Touch(0, 0);
		Game.Wait(1);
	}

	[Fact]
	public void SplashDrawsTheLogoAndGivesWayToTheMenu() {
		Restart();
		// After 61 frames, about 1.02 s, the splash still shows; Wait(2) adds 121 frames to reach
		// about 3.03 s, past the 3 that Splash sets as startup's timeTowait.
		Game.Wait(1);
		Logo logo = new Logo();
		foreach (string text in new[] { logo.programNavn, logo.firmaNavn, logo.slogan, "Version 0.01" }) {
			Assert.Contains(GUI.drawn, drawn => drawn.StartsWith("label \"" + text + "\""));
		}
		Assert.Equal(0, Application.loadedLevel);
		Game.Wait(2);
		Assert.Equal(1, Application.loadedLevel);
		OpenMenu();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LevelButtonsFourToTenStartTheirOwnLevelOnceUnlocked() {
		// Saving the level as reached unlocks it but not the next, and a tap on that next button
		// leaves the map, scene 12, in place.
		for (int level = 10; level >= 4; level--) {
			PlayerPrefs.SetInt("whatlevel", level);
			OpenMap();
			if (level < 10) {
				Tap("Level" + (level + 1));
				Assert.Equal(12, Application.loadedLevel);
			}
			Tap("Level" + level);
			Assert.Equal(level + 1, Application.loadedLevel);
			Assert.Equal(level, gamemanger.inLevel);
		}
		// The loop ends inside level 4; with one enemy left, sinking a single boat wins it.
		gamemanger.enemy = 1;
		SinkBoatBelow();
		Assert.True(gamemanger.level_5);
		Assert.Equal(5, PlayerPrefs.GetInt("whatlevel"));
		Assert.Equal(gamemanger.levelScore, PlayerPrefs.GetInt("highscoreLevel_4"));
		// Winning an earlier level again keeps the furthest level reached.
		Game.Wait(3);
		Tap("Level3");
		gamemanger.enemy = 1;
		SinkBoatBelow();
		Assert.Equal(5, PlayerPrefs.GetInt("whatlevel"));
	}

	[Fact]
	public void StartReadsSavedProgress() {
		PlayerPrefs.SetInt("whatlevel", 4);
		PlayerPrefs.SetInt("highscoreLevel_3", 700);
		Restart();
		Assert.True(gamemanger.level_1 && gamemanger.level_2 && gamemanger.level_3 && gamemanger.level_4);
		Assert.False(gamemanger.level_5);
		Assert.Equal(700, gamemanger.highscoreLevel_3);
		Assert.Equal(0.5f, gamemanger.gamma);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("gamma"));
	}

	[Fact]
	public void MenuTextsOpenTheirScenes() {
		foreach (var (text, scene) in new[] { ("Start", 12), ("Settings", 13), ("High score", 15), ("Credits", 14) }) {
			OpenMenu();
			Tap(text);
			Assert.Equal(scene, Application.loadedLevel);
		}
		OpenMenu();
		// (50, 50) is far from every text's hit box, the nearest being Exit at (427, 96), so the
		// menu stays.
		Game.Touch(50, 50);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(86, Find("title").GetComponent<GUIText>().fontSize);
		Game.Click(0, 0);
		Assert.Equal(12, Application.loadedLevel);
		OpenMenu();
		Tap("Exit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MapButtonStartsItsLevelAndArrowMarksTheHighestUnlocked() {
		PlayerPrefs.SetInt("whatlevel", 3);
		OpenMap();
		Assert.Equal(new Vector3(-2.5f, 1.5f, -53f), Find("arrow").transform.position);
		Level3 button = Find("Level3").GetComponent<Level3>();
		// Set before the tap so that the assert below shows that starting a level clears it.
		gamemanger.levelScore = 900;
		Tap("Level3");
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(3, gamemanger.inLevel);
		Assert.Equal(0, gamemanger.levelScore);
		Assert.Equal(button.antal_enemy, gamemanger.enemy);
		Assert.Equal(button.ammo, gamemanger.ammo);
	}

	[Fact]
	public void DroppingsHitBoatsForComboScoresAndSunkBoatsRespawn() {
		PlayerPrefs.SetInt("whatlevel", 2);
		OpenMap();
		Tap("Level2");
		int ammo = gamemanger.ammo;
		Game.Touch(0, 0);
		Assert.Equal(ammo - 1, gamemanger.ammo);
		Assert.Single(Engine.objects, thing => thing.name == "dropping");
		Game.Wait(0.5f);
		Assert.Equal(100, gamemanger.levelScore);
		Assert.Equal(5, gamemanger.hitlast.GetComponent<boat>().hp);
		Assert.DoesNotContain(Engine.objects, thing => thing.name == "dropping");
		Assert.Single(Engine.objects, thing => thing.name == "spatter");
		Game.Wait(0.5f);
		Assert.DoesNotContain(Engine.objects, thing => thing.name == "spatter");
		Game.Touch(0, 0);
		Game.Wait(0.5f);
		Assert.Equal(300, gamemanger.levelScore);
		Assert.Equal((ammo - 2).ToString(), Text("ammo"));
		Assert.Equal("300", Text("score"));
		Assert.Contains("label \"Score : 300\" at (10, 30)", GUI.drawn);
		Assert.Contains("label \"Ammo : " + (ammo - 2) + "\" at (10, 50)", GUI.drawn);
		int enemy = gamemanger.enemy;
		for (int drop = 0; drop < 4; drop++) Game.Touch(0, 0);
		Game.Wait(1);
		// 5100 in all: the 300 scored so far, 300, 400, 500 and 600 for the next four hits, and
		// 500 × 6 = 3000.
		Assert.Equal(300 + 300 + 400 + 500 + 600 + 500 * 6, gamemanger.levelScore);
		Assert.Equal(enemy - 1, gamemanger.enemy);
		Assert.Equal(3, Engine.objects.Count(thing => thing.name == "boat"));
		// Three boats again, one of them new at x beyond 6.5.
		Assert.Contains(Engine.objects, thing => thing.name == "boat" && thing.transform.position.x > 6.5f);
		GameObject seagull = Find("seagull");
		while (Engine.objects.Any(thing => thing.name == "boat" && Math.Abs(thing.transform.position.x - seagull.transform.position.x) < 2)) Game.Wait(0);
		Game.Touch(0, 0);
		// Touch and Wait(1.9) make 3 + 115 frames, about 1.97 s, with the dropping still falling;
		// 13 more frames, to about 2.18 s, find it gone.
		Game.Wait(1.9f);
		Assert.Single(Engine.objects, thing => thing.name == "dropping");
		Game.Wait(0.2f);
		Assert.DoesNotContain(Engine.objects, thing => thing.name == "dropping");
	}

	[Fact]
	public void BossTakesComboHitsAndShowsItsHitEffect() {
		PlayerPrefs.SetInt("whatlevel", 10);
		OpenMap();
		Tap("Level10");
		boss chief = Find("boss").GetComponent<boss>();
		int hp = chief.hp;
		Game.Touch(0, 0);
		Game.Wait(0.3f);
		Assert.Equal(hp - 1, chief.hp);
		Assert.Single(Engine.objects, thing => thing.name == "bosshit");
		Game.Touch(0, 0);
		Game.Wait(0.3f);
		Assert.Equal(300, gamemanger.levelScore);
		int enemy = gamemanger.enemy;
		// One hit point left, so the next dropping finishes the boss.
		chief.hp = 1;
		Game.Touch(0, 0);
		Game.Wait(0.3f);
		Assert.DoesNotContain(Engine.objects, thing => thing.name == "boss");
		Assert.Equal(enemy - 1, gamemanger.enemy);
		Assert.Contains(Engine.objects, thing => thing.name == "boat" && thing.transform.position.x > 6.5f);
	}

	[Fact]
	public void WinningUnlocksTheNextLevelShowsTheEndScoreThenTheMap() {
		PlayerPrefs.SetInt("highscoreLevel_1", 100000);
		OpenMap();
		Tap("Level1");
		gamemanger.enemy = 1;
		SinkBoatBelow();
		// The same 5100 as six hits on one boat, plus 100 per unit of ammo left.
		Assert.Equal(5100 + gamemanger.ammo * 100, gamemanger.levelScore);
		Assert.True(gamemanger.level_2);
		Assert.Equal(2, PlayerPrefs.GetInt("whatlevel"));
		// A lower score leaves the saved 100000 in place.
		Assert.Equal(100000, PlayerPrefs.GetInt("highscoreLevel_1"));
		Assert.Equal(-1.9f, Find("endscore").transform.position.y);
		Assert.Equal((gamemanger.ammo * 100 + gamemanger.levelScore).ToString(), Text("endscore"));
		Game.Wait(3);
		Assert.Equal(12, Application.loadedLevel);
	}

	[Fact]
	public void LosingShowsTheEndScoreThenTheMapAndUnlocksNothing() {
		OpenMap();
		Tap("Level1");
		// Six ammo, all spent by the six drops, while level 1's three enemies only fall to two.
		gamemanger.ammo = 6;
		SinkBoatBelow();
		Assert.Equal(7f, Find("endscore").transform.position.y);
		Game.Wait(2);
		Assert.Equal(-1.9f, Find("endscore").transform.position.y);
		Game.Wait(3);
		Assert.Equal(12, Application.loadedLevel);
		Assert.False(gamemanger.level_2);
		// The loss still saves 5100 as level 1's high score.
		Assert.Equal(5100, PlayerPrefs.GetInt("highscoreLevel_1"));
	}

	[Fact]
	public void EscapeLeavesTheLevelForTheMenu() {
		OpenMap();
		Tap("Level1");
		Game.Key(KeyCode.Escape);
		Assert.Equal(1, Application.loadedLevel);
		// Leaving a level sets inLevel back to 0.
		Assert.Equal(0, gamemanger.inLevel);
		// Leaving while the end score shows: the menu stays.
		OpenMap();
		Tap("Level1");
		gamemanger.enemy = 1;
		SinkBoatBelow();
		Game.Key(KeyCode.Escape);
		Game.Wait(4);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void SettingsStepTheBrightnessAndBackSavesIt() {
		OpenMenu();
		Tap("Settings");
		Tap("lightUp");
		Assert.Equal(0.6f, gamemanger.gamma);
		Assert.Equal("0.6", Text("gamma"));
		Assert.Equal(0.6f, Find("light").GetComponent<Light>().intensity);
		Tap("lightDown");
		Tap("lightDown");
		Assert.Equal(0.4f, gamemanger.gamma);
		// Screen centre (427, 240) misses every text: each light button lies about 85 px to the
		// side, past the hit box's half width of 60, and the other texts lie far above or below.
		Game.Touch(427, 240);
		Assert.Equal(0.4f, gamemanger.gamma);
		Tap("Back");
		Assert.Equal(1, Application.loadedLevel);
		// Back saved the value, so a fresh start reads 0.4 again.
		Restart();
		Assert.Equal(0.4f, gamemanger.gamma);
	}

	[Fact]
	public void HighScoresShowAndResetClearsThemForGood() {
		PlayerPrefs.SetInt("whatlevel", 10);
		PlayerPrefs.SetInt("highscoreLevel_3", 700);
		PlayerPrefs.SetInt("highscoreLevel_10", 900);
		OpenMenu();
		Tap("High score");
		Assert.Equal("700", Text("Highscore3"));
		Assert.Equal("900", Text("Highscore10"));
		Tap("Reset");
		Assert.Equal(15, Application.loadedLevel);
		Assert.Equal("0", Text("Highscore3"));
		Restart();
		Assert.Equal(0, gamemanger.highscoreLevel_10);
		Assert.True(gamemanger.level_1);
		Assert.False(gamemanger.level_2);
	}

	[Fact]
	public void CreditsRollBackToTheMenu() {
		OpenMenu();
		Tap("Credits");
		// Wait(20) runs 1201 frames, about 20 s, still on the credits; the next 61 frames bring
		// back the menu.
		Game.Wait(20);
		Assert.Equal(14, Application.loadedLevel);
		Game.Wait(1);
		Assert.Equal(1, Application.loadedLevel);
	}
}
