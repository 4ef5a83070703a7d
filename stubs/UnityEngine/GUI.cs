// Stand-in for the Unity engine: immediate-mode GUI that records what a frame drew, coroutine
// waits, and preferences saved to a plain text file in the working directory.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public class GUIStyle {
	}

	// A blank placeholder: there is no art.
	public class Texture {
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public static class GUI {
		public static List<string> drawn = new List<string>();

		public static void Label(Rect position, string text) {
			drawn.Add(string.Format(CultureInfo.InvariantCulture, "label \"{0}\" at ({1}, {2})", text, position.x, position.y));
		}

		public static void Label(Rect position, string text, GUIStyle style) {
			Label(position, text);
		}

		public static void DrawTexture(Rect position, Texture image) {
			drawn.Add(string.Format(CultureInfo.InvariantCulture, "texture at ({0}, {1})", position.x, position.y));
		}
	}

	// A missing key reads 0; each Set writes every value to the file.
	public static class PlayerPrefs {
		public const string file = "playerprefs.txt";

		public static int GetInt(string key) {
			string value;
			return Read().TryGetValue(key, out value) ? int.Parse(value, CultureInfo.InvariantCulture) : 0;
		}

		public static float GetFloat(string key) {
			string value;
			return Read().TryGetValue(key, out value) ? float.Parse(value, CultureInfo.InvariantCulture) : 0;
		}

		public static void SetInt(string key, int value) {
			Write(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static void SetFloat(string key, float value) {
			Write(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static void DeleteAll() {
			File.Delete(file);
		}

		static Dictionary<string, string> Read() {
			if (!File.Exists(file)) return new Dictionary<string, string>();
			return File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => pair[1]);
		}

		static void Write(string key, string value) {
			Dictionary<string, string> values = Read();
			values[key] = value;
			File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}
}
