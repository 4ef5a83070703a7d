// The game's jobs, played through the scenes that the start builds, one test at a time.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

	// Each test starts with nothing saved.
	public GameTests() {
		PlayerPrefs.DeleteAll();
	}

	// Starts the game anew from what is saved: the scripts' statics back at their defaults.
	static void Restart() {
		Engine.Reset();
		foreach (FieldInfo field in typeof(gamemanger).Assembly.GetTypes().SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public))) {
			field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		}
		Game.Begin();
	}

	static GameObject Find(string name) {
		return Engine.objects.First(thing => thing.name == name);
	}

	static void Tap(string name) {
		Vector2 point = Find(name).GetComponent<GUIElement>().screenPoint;
		Game.Touch(point.x, point.y);
	}

	// From the splash through the menu to the level map.
	static void OpenMap() {
		Restart();
		Game.Click(0, 0);
		Tap("Start");
	}

	// Six quick drops on the boat under the seagull, then time for them to land.
	static void SinkBoatBelow() {
		for (int drop = 0; drop < 6; drop++) Game.Touch(0, 0);
		Game.Wait(1);
	}

	[Fact]
	public void SplashDrawsTheLogoAndGivesWayToTheMenu() {
		Restart();
		Game.Wait(1);
		Logo logo = new Logo();
		foreach (string text in new[] { logo.programNavn, logo.firmaNavn, logo.slogan, "Version 0.01" }) {
			Assert.Contains(GUI.drawn, drawn => drawn.StartsWith("label \"" + text + "\""));
		}
		Assert.Equal(0, Application.loadedLevel);
		Game.Wait(2);
		Assert.Equal(1, Application.loadedLevel);
		Restart();
		Game.Click(0, 0);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LevelFourButtonStartsLevelFourOnceUnlocked() {
		PlayerPrefs.SetInt("whatlevel", 4);
		OpenMap();
		Tap("Level5");
		Assert.Equal(12, Application.loadedLevel);
		Tap("Level4");
		Assert.Equal(5, Application.loadedLevel);
		Assert.Equal(4, gamemanger.inLevel);
		gamemanger.enemy = 1;
		SinkBoatBelow();
		Assert.True(gamemanger.level_5);
		Assert.Equal(5, PlayerPrefs.GetInt("whatlevel"));
		Assert.Equal(gamemanger.levelScore, PlayerPrefs.GetInt("highscoreLevel_4"));
	}
}
