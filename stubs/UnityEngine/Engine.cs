// Stand-in for the Unity engine, the host of the game's scripts: no part of the game.
// Engine is the host's side: it holds the scene, the keys held and the timers, and runs
// frames the way the engine does. Input, Time, Application and GUI are what the scripts read.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		// The game time of one frame, at timeScale 1; also the physics step. The clock adds it as a
		// double, so that timers land on whole frames.
		private const double frame = 0.02;
		public const float step = (float)frame;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();
		internal static string levelToLoad;
		private static readonly List<Timer> timers = new List<Timer>();
		private static readonly List<Object> toDestroy = new List<Object>();
		private static double time;

		// What builds each level's objects, by level name, for Application.LoadLevel.
		public static readonly Dictionary<string, Action> Levels = new Dictionary<string, Action>();
		// What GUI.Label drew in the last frame.
		public static readonly List<string> Labels = new List<string>();
		// Set by Application.Quit.
		public static bool QuitRequested;

		public static IReadOnlyList<GameObject> Objects {
			get { return scene; }
		}

		private class Timer {
			public double due;
			public Object target;
			// The method to call; none for a timed Destroy.
			public string method;
		}

		// Empties the scene and starts the clock again; the scripts' static fields keep their values.
		public static void Reset() {
			foreach (GameObject o in scene.ToArray()) {
				Remove(o);
			}
			timers.Clear();
			toDestroy.Clear();
			Levels.Clear();
			Labels.Clear();
			held.Clear();
			heldBefore.Clear();
			levelToLoad = null;
			QuitRequested = false;
			Application.loadedLevelName = "";
			Time.timeScale = 1;
			time = 0;
		}

		// Runs frames with these keys held.
		public static void Run(int frames, params KeyCode[] keys) {
			for (int i = 0; i < frames; i++) {
				Frame(keys);
			}
		}

		private static void Frame(KeyCode[] keys) {
			Time.frameCount++;
			heldBefore = held;
			held = new HashSet<KeyCode>(keys);
			bool running = Time.timeScale > 0;
			Time.deltaTime = step * Time.timeScale;
			time += frame * Time.timeScale;
			foreach (MonoBehaviour behaviour in Behaviours()) {
				if (!behaviour.started) {
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			}
			if (running) {
				Broadcast("FixedUpdate");
				Physics2D.Step(Time.deltaTime);
			}
			Broadcast("Update");
			if (running) {
				RunTimers();
			}
			Labels.Clear();
			Broadcast("OnGUI");
			foreach (Object o in toDestroy) {
				Remove(o);
			}
			toDestroy.Clear();
			if (levelToLoad != null) {
				Load();
			}
		}

		internal static IEnumerable<GameObject> Active() {
			return scene.Where(o => o.active).ToList();
		}

		private static List<MonoBehaviour> Behaviours() {
			return Active().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		private static void Broadcast(string message) {
			foreach (MonoBehaviour behaviour in Behaviours()) {
				if (behaviour.started && behaviour.enabled) {
					Send(behaviour, message);
				}
			}
		}

		// The message goes to every behaviour of the object.
		internal static void SendMessage(GameObject target, string message, object argument) {
			foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToList()) {
				Send(behaviour, message, argument);
			}
		}

		// Calls the method of that name, private ones too; what it throws is logged and the frame
		// goes on.
		private static void Send(MonoBehaviour target, string message, params object[] arguments) {
			if (!target) {
				return;
			}
			MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) {
				return;
			}
			try {
				method.Invoke(target, method.GetParameters().Length == 0 ? null : arguments);
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine(e.InnerException);
			}
		}

		internal static void Invoke(MonoBehaviour target, string method, float seconds) {
			timers.Add(new Timer { due = time + seconds, target = target, method = method });
		}

		internal static void CancelInvoke(MonoBehaviour target, string method) {
			timers.RemoveAll(timer => timer.target == target && timer.method == method);
		}

		internal static void Destroy(Object target, float seconds) {
			if (!target) {
				return;
			}
			if (seconds > 0) {
				timers.Add(new Timer { due = time + seconds, target = target });
			} else {
				toDestroy.Add(target);
			}
		}

		// Runs the due timers, the earliest first, and those of the same time in the order made.
		private static void RunTimers() {
			while (true) {
				Timer next = null;
				foreach (Timer timer in timers) {
					if (timer.due <= time + 1e-6 && (next == null || timer.due < next.due)) {
						next = timer;
					}
				}
				if (next == null) {
					return;
				}
				timers.Remove(next);
				if (next.method == null) {
					Destroy(next.target, 0);
				} else {
					Send((MonoBehaviour)next.target, next.method);
				}
			}
		}

		private static void Remove(Object target) {
			target.destroyed = true;
			if (target is Component component) {
				component.gameObject.components.Remove(component);
				return;
			}
			GameObject o = (GameObject)target;
			foreach (Component c in o.components) {
				c.destroyed = true;
			}
			foreach (Transform child in o.transform.children.ToArray()) {
				Remove(child.gameObject);
			}
			o.transform.parent = null;
			scene.Remove(o);
		}

		// Every object of the scene goes with its timers; then the host builds the level, if it has it.
		private static void Load() {
			string level = levelToLoad;
			levelToLoad = null;
			foreach (GameObject o in scene.ToArray()) {
				Remove(o);
			}
			timers.Clear();
			Application.loadedLevelName = level;
			if (Levels.TryGetValue(level, out Action build)) {
				build();
			}
		}
	}

	public enum KeyCode {
		Space, UpArrow, DownArrow, LeftArrow, RightArrow, Escape, M, P, S, T, X
	}

	// The keys the host holds for the frame.
	public static class Input {
		public static bool anyKey {
			get { return Engine.held.Count > 0; }
		}

		public static bool anyKeyDown {
			get { return Engine.held.Any(GetKeyDown); }
		}

		public static bool GetKey(KeyCode key) {
			return Engine.held.Contains(key);
		}

		// By name: "p" is KeyCode.P.
		public static bool GetKey(string name) {
			return GetKey((KeyCode)Enum.Parse(typeof(KeyCode), name, true));
		}

		public static bool GetKeyDown(KeyCode key) {
			return Engine.held.Contains(key) && !Engine.heldBefore.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key) {
			return !Engine.held.Contains(key) && Engine.heldBefore.Contains(key);
		}

		// Horizontal: 1 with RightArrow held, -1 with LeftArrow.
		public static float GetAxis(string axisName) {
			return (GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) ? 1 : 0);
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
		// The frames run so far, whatever the timeScale.
		public static int frameCount { get; internal set; }
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; } = "";

		// The level loads at the end of the frame.
		public static void LoadLevel(string name) {
			Engine.levelToLoad = name;
		}

		public static void Quit() {
			Engine.QuitRequested = true;
		}
	}

	public class GUISkin : Object {
	}

	public static class GUI {
		public static bool enabled = true;
		public static GUISkin skin;

		public static void Label(Rect position, string text) {
			Engine.Labels.Add(text);
		}
	}

	public class ExecuteInEditMode : Attribute {
	}
}
