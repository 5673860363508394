// Stands in for the Unity engine: the objects of a scene, their components and the values they hold.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Unlike Unity, which copies the whole object, the clone here is an empty GameObject with
		/// no components of the original.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy(Object obj, float t) {
			Engine.destroy_times[(GameObject)obj] = Time.time + t;
		}
	}

	public class GameObject : Object {
		public Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			Engine.objects.Add(this);
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Unlike Unity, no Awake runs when a script is added here; a script's code first runs from
		/// Start in Engine.Frame.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// Host side: an active object of the scene by its name.
		public static GameObject Find(string name) {
			return Engine.objects.Find(obj => obj.name == name && obj.activeSelf == true);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion {
	}

	public struct Color {
		public float r, g, b, a;

		/// <summary>
		/// Unity's yellow has green 0.92 and blue 0.016; this one has green 1 and blue 0.
		/// </summary>
		public static Color yellow => new Color { r = 1, g = 1, a = 1 };
	}

	public class Animator : Component {
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) {
			bools[name] = value;
		}

		// Host side: the value SetBool gave, false where never set.
		public bool GetBool(string name) {
			return bools.GetValueOrDefault(name);
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public float volume = 1;
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}
	}
}
