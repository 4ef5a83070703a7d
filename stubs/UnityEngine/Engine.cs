// Stand-in for the Unity engine: the player loop that the host drives. Scenes are builders the
// host registers by index; a frame sends the scripts their messages and runs their coroutines.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public static Dictionary<int, System.Action> scenes = new Dictionary<int, System.Action>();
		public static List<GameObject> objects = new List<GameObject>();
		public static bool quit;
		internal static double time;
		internal static int levelToLoad = -1;
		internal static List<GameObject> destroyed = new List<GameObject>();
		static List<Routine> routines = new List<Routine>();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double wake;
		}

		public static void Reset() {
			objects.Clear();
			destroyed.Clear();
			routines.Clear();
			time = 0;
			levelToLoad = -1;
			quit = false;
		}

		public static void Load(int level) {
			foreach (GameObject gameObject in objects.ToArray()) {
				if (!gameObject.keep) Remove(gameObject);
			}
			GUI.drawn.Clear();
			Application.loadedLevel = level;
			scenes[level]();
			foreach (MonoBehaviour behaviour in Behaviours()) {
				if (!behaviour.awoken) Awake(behaviour);
			}
		}

		public static void Frame() {
			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour behaviour in live) {
				if (!behaviour.started) {
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			}
			// Once per frame here, unlike Unity, which calls FixedUpdate on its own fixed step, so
			// zero or several times in one frame.
			foreach (MonoBehaviour behaviour in live) Send(behaviour, "FixedUpdate");
			foreach (MonoBehaviour behaviour in live) Send(behaviour, "Update");
			foreach (Routine routine in routines.ToArray()) {
				if (routine.wake <= time + 1e-9 && !Step(routine)) routines.Remove(routine);
			}
			GUI.drawn.Clear();
			foreach (MonoBehaviour behaviour in live) Send(behaviour, "OnGUI");
			foreach (GameObject gameObject in destroyed) Remove(gameObject);
			destroyed.Clear();
			if (levelToLoad >= 0) {
				int level = levelToLoad;
				levelToLoad = -1;
				Load(level);
			}
			time += 1.0 / 60;
		}

		internal static void Awake(MonoBehaviour behaviour) {
			behaviour.awoken = true;
			Send(behaviour, "Awake");
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps) {
			Routine routine = new Routine { owner = owner, steps = steps };
			if (Step(routine)) routines.Add(routine);
		}

		internal static void StopCoroutines(MonoBehaviour owner) {
			routines.RemoveAll(routine => routine.owner == owner);
		}

		// Runs a coroutine up to its next yield; false once it has ended.
		static bool Step(Routine routine) {
			if (!routine.steps.MoveNext()) return false;
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.wake = time + (wait != null ? wait.seconds : Time.deltaTime);
			return true;
		}

		static void Remove(GameObject gameObject) {
			objects.Remove(gameObject);
			routines.RemoveAll(routine => routine.owner.gameObject == gameObject);
		}

		static List<MonoBehaviour> Behaviours() {
			return objects.SelectMany(gameObject => gameObject.components).OfType<MonoBehaviour>().ToList();
		}

		static void Send(MonoBehaviour behaviour, string message) {
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (method == null) return;
			IEnumerator steps = method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null) as IEnumerator;
			if (steps != null) behaviour.StartCoroutine(steps);
		}
	}

	public static class Application {
		public static int loadedLevel;

		public static void LoadLevel(int index) {
			Engine.levelToLoad = index;
		}

		public static void Quit() {
			Engine.quit = true;
		}
	}

	public static class Time {
		/// <summary>
		/// Fixed at 1/60 here, while Unity gives the real time of the last frame.
		/// </summary>
		public const float deltaTime = 1f / 60;
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 854 by 480 here, unlike Unity, where these give the real size of the screen or
		/// window.
		/// </summary>
		public static int width { get { return 854; } }
		public static int height { get { return 480; } }
	}

	public static class Debug {
		public static void Log(object message) {
			System.Console.Error.WriteLine(message);
		}

		public static void DrawRay(Vector3 start, Vector3 dir, Color color) {
		}
	}
}
