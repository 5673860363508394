// Stands in for the Unity engine: time, input, chance, saved settings and the frames of the player loop.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Time {
		internal static double elapsed;
		public static float time => (float)elapsed;
		public static float deltaTime { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float timeScale = 1;
	}

	public enum TouchPhase { Began, Ended }

	public struct Touch {
		public TouchPhase phase;
	}

	public static class Input {
		static bool pressed, released;
		static List<Touch> touches = new List<Touch>();

		public static int touchCount => touches.Count;

		public static Touch GetTouch(int index) {
			return touches[index];
		}

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && pressed == true;
		}

		public static bool GetMouseButtonUp(int button) {
			return button == 0 && released == true;
		}

		// Host side: the next frame sees the left button go down (true) or up (false).
		public static void SetMouseButton(bool pressed) {
			Input.pressed = pressed;
			released = !pressed;
		}

		// Host side: the next frame sees one touch in this phase.
		public static void SetTouch(TouchPhase phase) {
			touches.Add(new Touch { phase = phase });
		}

		internal static void Clear() {
			pressed = released = false;
			touches.Clear();
		}
	}

	public static class Random {
		static System.Random generator = new System.Random();

		// The upper bound is excluded.
		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}
	}

	public static class Application {
		public static event System.Action quitting;

		public static void Quit() {
			quitting?.Invoke();
		}
	}

	// Kept in memory while the program runs; a key never set reads 0.
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		static Dictionary<string, float> floats = new Dictionary<string, float>();

		public static int GetInt(string key) {
			return ints.GetValueOrDefault(key);
		}

		public static float GetFloat(string key) {
			return floats.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}

		public static void SetFloat(string key, float value) {
			floats[key] = value;
		}
	}

	// Host side: the scene's objects and one frame of the player loop.
	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject>();
		internal static Dictionary<GameObject, float> destroy_times = new Dictionary<GameObject, float>();

		// Time moves on, each script of an active object gets Start once before its first Update,
		// then Update and LateUpdate; then the frame's input is cleared and what Destroy timed out
		// leaves the scene.
		public static void Frame(float seconds) {
			Time.frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.elapsed += Time.deltaTime;
			Call("Start");
			Call("Update");
			Call("LateUpdate");
			Input.Clear();
			foreach (GameObject obj in destroy_times.Keys.Where(obj => destroy_times[obj] <= Time.time).ToList()) {
				objects.Remove(obj);
				destroy_times.Remove(obj);
			}
		}

		static void Call(string method) {
			foreach (GameObject obj in objects.ToList()) {
				if (obj.activeSelf == false) {
					continue;
				}
				foreach (MonoBehaviour behaviour in obj.components.OfType<MonoBehaviour>()) {
					// Start only for scripts not started yet, Update and LateUpdate only for started ones.
					if ((method == "Start") == behaviour.started) {
						continue;
					}
					behaviour.started = true;
					behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
				}
			}
		}
	}
}
