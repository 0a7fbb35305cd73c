// Host side of the engine stand-in: what Unity's player does and no script calls. The host
// registers the scenes, loads them, runs frames, presses the mouse and keys, lets two objects
// meet, and resets all state between tests. The internal members are the engine's plumbing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class EngineHost
	{
		class Timer { public MonoBehaviour owner; public string method; public float due, repeat; }
		class Routine { public MonoBehaviour owner; public IEnumerator body; public float due; public int frame; }

		internal static readonly List<GameObject> Objects = new List<GameObject>();
		internal static readonly List<Component> Components = new List<Component>();
		internal static object pendingScene;
		static readonly Dictionary<string, KeyValuePair<int, Action>> scenes = new Dictionary<string, KeyValuePair<int, Action>>();
		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<Routine> routines = new List<Routine>();
		static int frameCount;

		public static IEnumerable<GameObject> SceneObjects { get { return Objects; } }
		public static IDictionary<string, object> Prefs { get { return PlayerPrefs.values; } }
		public static bool QuitRequested { get { return Application.quit; } }

		public static void AddScene(string name, int buildIndex, Action build) { scenes[name] = new KeyValuePair<int, Action>(buildIndex, build); }

		// The current scene's objects go, and the scene registered under that name or build index is built.
		public static void Load(object scene)
		{
			string name = scene as string ?? scenes.First(s => s.Value.Key == (int)scene).Key;
			ClearScene();
			Application.loadedLevelName = name;
			scenes[name].Value();
		}

		public static void Frame(float step = 1f / 30)
		{
			frameCount++;
			Time.unscaledDeltaTime = step;
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var script in Live())
				if (!script.started && IsLive(script))
				{
					script.started = true;
					var routine = Call(script, "Start", null) as IEnumerator;
					if (routine != null) StartRoutine(script, routine);
				}
			foreach (var method in new[] { "Update", "LateUpdate" })
				foreach (var script in Live())
					if (script.started && IsLive(script)) Call(script, method, null);
			// OnGUI runs once for each GUI event of the frame: layout, then repaint.
			foreach (var type in new[] { EventType.Layout, EventType.Repaint })
			{
				Event.current = new Event { type = type };
				foreach (var script in Live())
					if (script.started && IsLive(script)) Call(script, "OnGUI", null);
			}
			foreach (var timer in timers.ToList())
				if (timers.Contains(timer) && Time.time >= timer.due)
				{
					if (timer.repeat < 0) timers.Remove(timer); else timer.due += timer.repeat;
					Call(timer.owner, timer.method, null);
				}
			foreach (var routine in routines.ToList())
				if (routines.Contains(routine) && routine.frame < frameCount && Time.time >= routine.due)
					Resume(routine);
			Input.pressed = false;
			Input.key = null;
			if (pendingScene != null)
			{
				var scene = pendingScene;
				pendingScene = null;
				Load(scene);
			}
		}

		public static void Run(float seconds, float step = 1f / 30)
		{
			for (float t = 0; t < seconds - 1e-4f; t += step) Frame(step);
		}

		public static void Press(Vector3 screenPosition) { Input.mousePosition = screenPosition; Input.held = Input.pressed = true; }
		public static void Release() { Input.held = false; }
		public static void PressKey(string name) { Input.key = name; }

		// Both sides get the message, each with the other's collider or collision.
		public static void Meet(GameObject a, GameObject b, bool trigger)
		{
			if (!a.activeInHierarchy || !b.activeInHierarchy) return;
			foreach (var pair in new[] { new[] { a, b }, new[] { b, a } })
				foreach (var script in pair[0].components.OfType<MonoBehaviour>().ToList())
					if (trigger) Call(script, "OnTriggerEnter", pair[1].GetComponent<Collider>());
					else Call(script, "OnCollisionEnter", new Collision(pair[1]));
		}

		public static void Reset()
		{
			ClearScene();
			scenes.Clear();
			PlayerPrefs.DeleteAll();
			pendingScene = null;
			Application.quit = false;
			Application.loadedLevelName = "";
			Time.timeScale = 1;
			Time.time = Time.deltaTime = Time.unscaledDeltaTime = 0;
			Input.held = Input.pressed = false;
			Input.key = null;
			GUI.color = Color.white;
		}

		static void ClearScene()
		{
			Objects.Clear();
			Components.Clear();
			timers.Clear();
			routines.Clear();
		}

		static List<MonoBehaviour> Live() { return Components.OfType<MonoBehaviour>().ToList(); }
		static bool IsLive(MonoBehaviour script) { return script.enabled && script.awoken && script.gameObject.activeInHierarchy; }

		// Awake runs once for each script of an object that is now active in the hierarchy, then below it.
		internal static void Awaken(GameObject gameObject)
		{
			foreach (var script in gameObject.components.OfType<MonoBehaviour>().ToList())
				if (!script.awoken && gameObject.activeInHierarchy)
				{
					script.awoken = true;
					Call(script, "Awake", null);
				}
			foreach (var child in gameObject.transform.children.ToList())
				if (child.gameObject.activeInHierarchy) Awaken(child.gameObject);
		}

		// Finds the method by name, private ones too, as the engine's messages do.
		internal static object Call(object target, string method, object argument)
		{
			var found = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found == null) return null;
			try
			{
				return found.Invoke(target, found.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		internal static void Schedule(MonoBehaviour owner, string method, float delay, float repeat)
		{
			timers.Add(new Timer { owner = owner, method = method, due = Time.time + delay, repeat = repeat });
		}

		internal static void Unschedule(MonoBehaviour owner, string method) { timers.RemoveAll(t => t.owner == owner && t.method == method); }

		// A coroutine runs at once up to its first yield, then resumes in the frames after.
		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Resume(routine);
		}

		static void Resume(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			var wait = routine.body.Current as WaitForSeconds;
			routine.due = wait == null ? 0 : Time.time + wait.seconds;
			routine.frame = frameCount;
		}

		internal static void StopInactiveRoutines() { routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy); }
	}
}
