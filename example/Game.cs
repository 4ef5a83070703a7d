// The start: does the host's part for the scripts in src/. It registers the scenes, loads scene 0,
// then runs frames as the commands typed on standard input ask.
using System;
using System.Text;
using UnityEngine;

public static class Game {

	public static void Main() {
		Begin();
		string line;
		// Ends at the end of input, when Run gives false for a quit command, or once a script has
		// set Engine.quit through Application.Quit; only that last case prints quit.
		while (!Engine.quit && (line = Console.ReadLine()) != null && Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries))) {
		}
		if (Engine.quit) Console.WriteLine("quit");
	}

	public static void Begin() {
		Scenes.Register();
		Engine.Load(0);
	}

	static bool Run(string[] words) {
		// A blank line has no words, so it falls to the default case, which prints the list of
		// commands.
		switch (words.Length > 0 ? words[0] : "") {
			case "wait": Wait(float.Parse(words[1])); break;
			case "touch": Touch(float.Parse(words[1]), float.Parse(words[2])); break;
			case "click": Click(float.Parse(words[1]), float.Parse(words[2])); break;
			case "key": Key(Enum.Parse<KeyCode>(words[1])); break;
			case "show": Console.Write(Show()); break;
			case "quit": return false;
			default: Console.WriteLine("commands: wait S, touch X Y, click X Y, key NAME, show, quit"); break;
		}
		return true;
	}

	// Runs the frames through the next S seconds of game time.
	public static void Wait(float seconds) {
		// The bound is inclusive, so one more frame runs than the seconds fill: Wait(1) runs 61
		// frames and Wait(0) runs one.
		for (int frame = 0; frame <= Math.Round(seconds / Time.deltaTime); frame++) Engine.Frame();
	}

	public static void Touch(float x, float y) {
		// One frame per phase, so a script sees the touch begin, hold and end across three frames.
		foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Stationary, TouchPhase.Ended }) {
			Input.touches = new[] { new UnityEngine.Touch { phase = phase, position = new Vector2(x, y) } };
			Engine.Frame();
		}
		Input.touches = new UnityEngine.Touch[0];
	}

	public static void Click(float x, float y) {
		Input.mousePosition = new Vector3(x, y, 0);
		Input.mouseButtonDown = true;
		Engine.Frame();
		// The button reads as pressed for that single frame only.
		Input.mouseButtonDown = false;
	}

	public static void Key(KeyCode key) {
		Input.keyHeld = key;
		Engine.Frame();
		Input.keyHeld = KeyCode.None;
	}

	public static string Show() {
		StringBuilder screen = new StringBuilder("scene " + Application.loadedLevel + "\n");
		foreach (GameObject thing in Engine.objects) {
			Vector3 position = thing.transform.position;
			screen.AppendFormat("{0} ({1}, {2}, {3})", thing.name, position.x, position.y, position.z);
			GUIElement element = thing.GetComponent<GUIElement>();
			if (element is GUIText) screen.AppendFormat(" text \"{0}\"", ((GUIText)element).text);
			if (element != null) screen.AppendFormat(" at ({0}, {1})", element.screenPoint.x, element.screenPoint.y);
			screen.AppendLine();
		}
		// GUI.drawn holds only what OnGUI drew in the last frame, since each frame and each load
		// clear it.
		foreach (string drawn in GUI.drawn) screen.AppendLine(drawn);
		return screen.ToString();
	}
}
