// Stand-in for the Unity engine's static services: Time, Screen, Input, PlayerPrefs (kept in
// memory), Application, Debug (standard output), GUI (draws nothing) and Physics (raycasts
// against the boxes of active BoxColliders).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 here, while Unity reports the current screen or window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Input
	{
		internal static bool held, pressed;
		internal static string key;
		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// Only button 0 is ever down here, while Unity also reports the other mouse buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && pressed; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetKeyDown(string name) { return key == name; }
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		internal static bool quit;
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(int index) { EngineHost.pendingScene = index; }
		public static void LoadLevel(string name) { EngineHost.pendingScene = name; }
		public static void Quit() { quit = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class GUI
	{
		public static Color color = Color.white;
		public static int depth;
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public enum EventType { Repaint, Layout }

	// The GUI event that OnGUI is handling.
	public class Event
	{
		public static Event current;
		public EventType type;
	}

	public static class Physics
	{
		// The nearest hit of the ray with an axis-aligned box: position plus center, of that size.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			float nearest = float.MaxValue;
			foreach (var box in EngineHost.Components.OfType<BoxCollider>().Where(b => b.enabled && b.gameObject.activeInHierarchy))
			{
				var min = box.transform.position + box.center - box.size / 2;
				var max = min + box.size;
				float enter = float.MinValue, exit = float.MaxValue;
				int face = 0;
				for (int axis = 0; axis < 3; axis++)
				{
					float from = ray.origin[axis], along = ray.direction[axis];
					if (Math.Abs(along) < 1e-6f)
					{
						if (from < min[axis] || from > max[axis]) exit = float.MinValue;
						continue;
					}
					float near = (min[axis] - from) / along, far = (max[axis] - from) / along;
					if (near > far) { float swap = near; near = far; far = swap; }
					if (near > enter) { enter = near; face = axis; }
					exit = Math.Min(exit, far);
				}
				if (enter > exit || enter < 0 || enter >= nearest) continue;
				nearest = enter;
				var normal = Vector3.zero;
				normal[face] = -Math.Sign(ray.direction[face]);
				// Only point and normal are filled here, while Unity's RaycastHit also carries the
				// collider, distance and transform of the hit.
				hitInfo = new RaycastHit { point = ray.GetPoint(enter), normal = normal };
			}
			return nearest < float.MaxValue;
		}
	}
}
