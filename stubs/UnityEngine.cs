// Stand-in for the Unity engine, which these machines lack: a plain host, not the engine. It holds
// only the members that src/ calls, plus Engine, through which a host (the example, the tests)
// builds a scene and runs its frames. Nothing is drawn, and the only physics is the overlap of box
// triggers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	// Only translation and scale: src/ rotates nothing.
	public struct Matrix4x4 {
		public Vector3 position, scale;
		public static Matrix4x4 TRS (Vector3 position, Quaternion rotation, Vector3 scale) => new Matrix4x4 { position = position, scale = scale };
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum ScreenOrientation { Portrait, LandscapeLeft, LandscapeRight }
	public enum TouchPhase { Began, Ended }
	public enum KeyCode { Escape }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public class GUISkin { }
	public class GUIStyle { }

	public static class Screen {
		public static int width = 1920, height = 1080;
		public static ScreenOrientation orientation;
	}

	// Fed by the host for one frame.
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static List<KeyCode> keysDown = new List<KeyCode>();
		public static int touchCount => touches.Length;
		public static bool GetKeyDown (KeyCode key) => keysDown.Contains(key);
	}

	public static class GUI {
		public static int depth;
		public static GUISkin skin;
		public static Matrix4x4 matrix;
		// click: the screen point the host clicks in this frame; box: where the last box was drawn.
		public static Vector2? click;
		public static Rect box;

		static Rect OnScreen (Rect r) => new Rect(matrix.position.x + r.x * matrix.scale.x, matrix.position.y + r.y * matrix.scale.y, r.width * matrix.scale.x, r.height * matrix.scale.y);
		public static bool Button (Rect position, string text, GUIStyle style) => click.HasValue && OnScreen(position).Contains(click.Value);
		public static void Box (Rect position, string text, GUIStyle style) { box = OnScreen(position); }
	}

	public static class Time {
		public static float deltaTime, time;
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int seed { set { random = new System.Random(value); } }
		public static int Range (int min, int max) => random.Next(min, max);
	}

	// Kept in memory for as long as the process runs.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static void SetInt (string key, int value) { values[key] = value; }
		public static int GetInt (string key) => values.TryGetValue(key, out int value) ? value : 0;
		public static void DeleteAll () { values.Clear(); }
	}

	// Records the scene asked for; building it is the host's part, which clears isLoadingLevel.
	public static class Application {
		public static int loadedLevel;
		public static string loadedLevelName;
		public static bool isLoadingLevel;
		public static void LoadLevel (int index) { loadedLevel = index; loadedLevelName = null; isLoadingLevel = true; }
		public static void LoadLevel (string name) { loadedLevelName = name; isLoadingLevel = true; }
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Object {
		/// <summary>
		/// Only GameObjects can be cloned in this stub; Unity's Instantiate also takes a component,
		/// which this cast rejects with an InvalidCastException.
		/// </summary>
		public static Object Instantiate (Object original) => Engine.Clone((GameObject)original, null);
		/// <summary>
		/// Unity delays destruction to the end of the frame; in this stub the object and its
		/// children stop receiving messages at once and leave the scene list only at the end of
		/// Frame.
		/// </summary>
		public static void Destroy (Object obj) { ((GameObject)obj).MarkDestroyed(); }
	}

	public class GameObject : Object {
		public string name, tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool destroyed;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.scene.Add(this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T>().FirstOrDefault();

		public static GameObject Find (string name) => Engine.scene.FirstOrDefault(g => !g.destroyed && g.name == name);

		public void SendMessage (string methodName, SendMessageOptions options) {
			if (!Send(methodName) && options == SendMessageOptions.RequireReceiver)
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		internal bool Send (string methodName, params object[] args) {
			bool found = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				found |= behaviour.Call(methodName, args);
			return found;
		}

		internal void MarkDestroyed () {
			destroyed = true;
			foreach (Transform child in transform.children) child.gameObject.MarkDestroyed();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
		public void SendMessage (string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, options); }
		internal virtual Component Copy () => (Component)MemberwiseClone();
	}

	public class Transform : Component {
		internal Vector3 local;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 position {
			get => parentTransform == null ? local : parentTransform.position + local;
			set => local = parentTransform == null ? value : value - parentTransform.position;
		}

		public Transform parent {
			get => parentTransform;
			set {
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}
	}

	public class Collider : Component {
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Overlaps (Collider other) {
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x && Math.Abs(a.y - b.y) * 2 < size.y + other.size.y
				&& Math.Abs(a.z - b.z) * 2 < size.z + other.size.z;
		}
	}

	public class AudioSource : Component {
		public bool isPlaying;
		/// <summary>
		/// isPlaying stays true here until Stop is called, whereas in Unity it turns false by
		/// itself once the clip ends.
		/// </summary>
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class GUITexture : Component {
		public Rect pixelInset;
		public bool HitTest (Vector2 screenPosition) => pixelInset.Contains(screenPosition);
	}

	public class MonoBehaviour : Component {
		internal bool started;
		List<(IEnumerator routine, float wake, int frame)> routines = new List<(IEnumerator, float, int)>();

		// Calls the method of that name, of any visibility; one that returns IEnumerator runs as a coroutine.
		internal bool Call (string methodName, object[] args) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || gameObject.destroyed) return false;
			object result = method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
			if (result is IEnumerator routine) Step(routine);
			return true;
		}

		// Runs a coroutine to its next yield: WaitForSeconds counts game time, anything else waits a frame.
		void Step (IEnumerator routine) {
			if (routine.MoveNext())
				routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), Engine.frame));
		}

		internal void RunCoroutines () {
			foreach (var due in routines.Where(r => Engine.frame > r.frame && Time.time >= r.wake - 0.0001f).ToList()) {
				routines.Remove(due);
				if (!gameObject.destroyed) Step(due.routine);
			}
		}

		internal override Component Copy () {
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			copy.routines = new List<(IEnumerator, float, int)>();
			return copy;
		}
	}

	// The host's side: the scene, prefabs kept out of it, and the frame loop.
	public static class Engine {
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal static int frame;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		// Takes an object and its children out of the scene: a prefab gets no messages and is not found.
		public static GameObject Prefab (GameObject prefab) {
			scene.Remove(prefab);
			foreach (Transform child in prefab.transform.children) Prefab(child.gameObject);
			return prefab;
		}

		// Empties the scene, as loading another one does.
		public static void Clear () {
			scene.Clear();
			touching.Clear();
		}

		internal static GameObject Clone (GameObject original, Transform parent) {
			GameObject copy = new GameObject(original.name) { tag = original.tag };
			copy.transform.parent = parent;
			copy.transform.local = parent == null ? original.transform.position : original.transform.local;
			foreach (Component component in original.components) {
				Component clone = component.Copy();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (Transform child in original.transform.children) Clone(child.gameObject, copy.transform);
			return copy;
		}

		// One frame of dt seconds, in the engine's order: Start, Update, coroutines, triggers, OnGUI.
		public static void Frame (float dt) {
			frame++;
			Time.deltaTime = dt;
			Time.time += dt;
			List<MonoBehaviour> live = scene.Where(g => !g.destroyed).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour behaviour in live.Where(b => !b.started)) {
				behaviour.started = true;
				behaviour.Call("Start", null);
			}
			foreach (MonoBehaviour behaviour in live) behaviour.Call("Update", null);
			foreach (MonoBehaviour behaviour in live) behaviour.RunCoroutines();
			// Unity sends trigger messages from its physics step ahead of Update; this stub sends
			// them after Update and the coroutines.
			Triggers();
			// OnGUI is called once per frame here, while Unity calls it several times per frame,
			// once for each GUI event.
			foreach (MonoBehaviour behaviour in live) behaviour.Call("OnGUI", null);
			foreach (GameObject gone in scene.Where(g => g.destroyed)) gone.transform.parent = null;
			scene.RemoveAll(g => g.destroyed);
			GUI.click = null;
			Input.touches = new Touch[0];
			Input.keysDown.Clear();
		}

		static void Triggers () {
			List<Collider> colliders = scene.Where(g => !g.destroyed).SelectMany(g => g.components.OfType<Collider>()).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (colliders[i].Overlaps(colliders[j])) now.Add((colliders[i], colliders[j]));
			// Any two overlapping colliders exchange messages in this stub; Unity sends trigger
			// messages only when at least one collider is a trigger and at least one of the pair
			// has a Rigidbody.
			foreach (var (a, b) in now) Touch(a, b, touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter");
			foreach (var (a, b) in touching.Except(now)) Touch(a, b, "OnTriggerExit");
			touching = now;
		}

		static void Touch (Collider a, Collider b, string message) {
			a.gameObject.Send(message, b);
			b.gameObject.Send(message, a);
		}
	}
}
