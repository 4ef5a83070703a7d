// The host's part of each scene: builds its objects in code, with the values an inspector would
// hold, where the engine would load a scene file.
using System;
using UnityEngine;

public static class Scenes {

	/// <summary>
	/// Scene indexes: 0 splash, 1 menu, 2 to 11 levels 1 to 10, 12 map, 13 settings, 14 credits, 15
	/// high scores.
	/// </summary>
	public static void Register() {
		Add(0, Splash);
		Add(1, Menu);
		for (int number = 1; number <= 10; number++) {
			// The copy gives each lambda its own level; capturing number itself would give every
			// level builder the loop's final value, 11.
			int level = number;
			Add(level + 1, () => Level(level));
		}
		Add(12, Map);
		Add(13, Settings);
		Add(14, () => Thing("credits", 0, 0).AddComponent<Credits>());
		Add(15, Highscores);
	}

	static void Add(int index, Action build) {
		// Wrapping the builder makes every load print its scene index before the objects are made.
		Engine.scenes[index] = () => {
			Console.WriteLine("scene " + index);
			build();
		};
	}

	// Kept across loads: gamemanger and the end score make themselves so in Awake.
	static void Splash() {
		Thing("startup", 0, 0).AddComponent<startup>().timeTowait = 3;
		Logo logo = Thing("logo", 0, 0).AddComponent<Logo>();
		logo.logo = new Texture();
		logo.logo2 = new Texture();
		// Viewport y 7 lies far above the 0 to 1 range, so the end score starts off screen.
		GUIText endScore = Text("endscore", 0.5f, 7, "");
		endScore.gameObject.AddComponent<Total_score>();
		endScore.gameObject.AddComponent<Endgamescore>();
		gamemanger manager = Thing("gamemanger", 0, 0).AddComponent<gamemanger>();
		manager.boat1 = Prefab(Boat(0, 0.5f));
		manager.boat2 = Prefab(Boat(0, 0.8f));
		manager.boat3 = Prefab(Boat(0, 1.1f));
		manager.endGameScore = endScore.transform;
	}

	static void Menu() {
		// Each menu script's level field is the scene index it opens: map 12, settings 13, high
		// scores 15, credits 14; Exit gets none.
		menu_start start = Text("Start", 0.5f, 0.6f, "Start").gameObject.AddComponent<menu_start>();
		start.level = 12;
		start.start = start.guiText;
		menu_setting1 setting = Text("Settings", 0.5f, 0.5f, "Settings").gameObject.AddComponent<menu_setting1>();
		setting.level = 13;
		setting.start = setting.guiText;
		menu_high_score highScore = Text("High score", 0.5f, 0.4f, "High score").gameObject.AddComponent<menu_high_score>();
		highScore.level = 15;
		highScore.highScore = highScore.guiText;
		menu_credit credit = Text("Credits", 0.5f, 0.3f, "Credits").gameObject.AddComponent<menu_credit>();
		credit.level = 14;
		credit.start = credit.guiText;
		menu_exit exit = Text("Exit", 0.5f, 0.2f, "Exit").gameObject.AddComponent<menu_exit>();
		exit.start = exit.guiText;
		// The title text is the programNavn field of a Logo made with new, which belongs to no
		// object and so gets no messages.
		GUIText title = Text("title", 0.5f, 0.85f, new Logo().programNavn);
		title.gameObject.AddComponent<font_resize>().menutekst = title.transform;
		GameObject eye = Thing("camera", 0, 0, -10);
		eye.AddComponent<Menu_Control>().myCamera = eye.AddComponent<Camera>();
		GameObject target = Thing("target", 0, 0);
		// The menu's only box collider, so it is the only thing a ray cast in this scene can hit.
		target.tag = "target";
		target.AddComponent<BoxCollider>();
		target.AddComponent<menu_setting>();
		Cloud();
	}

	// Level n is scene n + 1; the seagull starts straight above a boat, and above the boss in level 10.
	static void Level(int number) {
		GameObject seagull = Thing("seagull", 0, 2);
		Seagull flight = seagull.AddComponent<Seagull>();
		flight.speed = 1;
		flight.xPosionMin = -4;
		flight.xPosionMax = 4;
		GameObject dropping = Thing("dropping", 0, 0);
		dropping.AddComponent<AudioSource>();
		Shit shit = dropping.AddComponent<Shit>();
		shit.movespeed = 6;
		shit.distance = 0.2f;
		shit.shitSpatter = Prefab(Decaying("spatter", 0.5f));
		// The dropping is fully built before Prefab takes it out, so Fire's copies carry the Shit
		// settings and the AudioSource.
		seagull.AddComponent<Fire>().blaster = Prefab(dropping);
		Boat(0, 0.5f);
		Boat(-3, 0.5f);
		Boat(3, 0.5f);
		if (number == 10) {
			GameObject head = Thing("boss", 0, 0.5f);
			head.tag = "boat";
			head.AddComponent<BoxCollider>().size = new Vector3(2, 1, 1);
			boss chief = head.AddComponent<boss>();
			chief.hp = 10;
			chief.speed = 0.3f;
			chief.minSpeed = 0.2f;
			chief.maxSpeed = 0.6f;
			chief.xPosionMin = -6;
			chief.xPosionMax = 6;
			chief.bossgothit = Prefab(Decaying("bosshit", 0.5f));
		}
		Cloud();
		Lamp();
		Text("ammo", 0.9f, 0.95f, "").gameObject.AddComponent<Bonus>();
		Text("score", 0.9f, 0.9f, "").gameObject.AddComponent<Level_Score>();
	}

	static void Map() {
		for (int number = 1; number <= 10; number++) {
			// Buttons 1 to 5 sit at viewport y 0.6 and 6 to 10 at 0.4; x runs from 0.1 to 0.9 in
			// steps of 0.2, so button 7 gets (6 % 5 * 2 + 1) / 10 = 0.3.
			GameObject button = Thing("Level" + number, ((number - 1) % 5 * 2 + 1) / 10f, number <= 5 ? 0.6f : 0.4f);
			// Each button gets the script class named Level plus its number, found by name;
			// dynamic lets one loop set the same fields on all ten types.
			dynamic level = button.AddComponent(typeof(gamemanger).Assembly.GetType("Level" + number));
			level.start = button.AddComponent<GUITexture>();
			// Level 3, for example, opens scene 4 with 5 enemies and 50 ammo.
			level.level = number + 1;
			level.antal_enemy = number + 2;
			level.ammo = 10 * (number + 2);
		}
		Thing("arrow", 0, 0, -53).AddComponent<arrow>().timeOut = 0.5f;
		BackButton(1);
	}

	static void Settings() {
		settings setting = Thing("settings", 0, 0).AddComponent<settings>();
		setting.lightUp = Text("lightUp", 0.6f, 0.5f, "Up");
		setting.lightDown = Text("lightDown", 0.4f, 0.5f, "Down");
		Text("gamma", 0.5f, 0.7f, "").gameObject.AddComponent<showgamma>();
		Lamp();
		BackButton(1);
	}

	static void Highscores() {
		for (int number = 1; number <= 10; number++) {
			// Scores 1 to 5 stand in a column at x 0.3 and 6 to 10 at 0.7, from y 0.8 down in
			// steps of 0.1, so score 7 sits at 0.7.
			Text("Highscore" + number, number <= 5 ? 0.3f : 0.7f, 0.8f - 0.1f * ((number - 1) % 5), "").gameObject.AddComponent(typeof(gamemanger).Assembly.GetType("Highscore_level" + number));
		}
		Menu_reset reset = Text("Reset", 0.5f, 0.25f, "Reset").gameObject.AddComponent<Menu_reset>();
		reset.level = 15;
		reset.start = reset.guiText;
		BackButton(1);
	}

	static GameObject Thing(string name, float x, float y, float z = 0) {
		GameObject thing = new GameObject(name);
		thing.transform.position = new Vector3(x, y, z);
		return thing;
	}

	static GUIText Text(string name, float x, float y, string text) {
		GUIText label = Thing(name, x, y).AddComponent<GUIText>();
		label.text = text;
		return label;
	}

	// A prefab is a template outside every scene.
	static Transform Prefab(GameObject thing) {
		// Out of Engine.objects it gets no messages, Show skips it and ray casts miss it; only
		// Instantiate copies of it are live.
		Engine.objects.Remove(thing);
		return thing.transform;
	}

	static GameObject Boat(float x, float speed) {
		GameObject thing = Thing("boat", x, -1);
		thing.tag = "boat";
		thing.AddComponent<BoxCollider>().size = new Vector3(2, 1, 1);
		boat ship = thing.AddComponent<boat>();
		ship.speed = speed;
		ship.minSpeed = 0.3f;
		ship.maxSpeed = 1.2f;
		ship.xPosionMin = -7;
		ship.xPosionMax = 8;
		return thing;
	}

	static GameObject Decaying(string name, float time) {
		GameObject thing = Thing(name, 0, 0);
		thing.AddComponent<decay>().timeTodecay = time;
		return thing;
	}

	static void Cloud() {
		sky cloud = Thing("cloud", 0, 4).AddComponent<sky>();
		cloud.minLocalScale = 0.5f;
		cloud.maxLocalScale = 1.5f;
	}

	static void Lamp() {
		GameObject lamp = Thing("light", 0, 5);
		lamp.AddComponent<Light>();
		lamp.AddComponent<lys>();
	}

	static void BackButton(int level) {
		Back back = Text("Back", 0.5f, 0.1f, "Back").gameObject.AddComponent<Back>();
		back.level = level;
		back.start = back.guiText;
	}
}
