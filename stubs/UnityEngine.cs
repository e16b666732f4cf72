// Stand-in for the Unity engine (Unity 4 era API), which cannot be had here: only the members that the
// game's scripts and the example call, and Engine, the player loop that the example drives frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) => a + (b - a) * t;
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public enum KeyCode { W }

	public static class Mathf {
		public static float Abs (float f) => Math.Abs(f);
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		public static float Range (float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Time {
		public static float deltaTime, time, timeScale = 1;
	}

	public static class Screen {
		public static int width = 960, height = 640;
	}

	/// <summary>Set by the host: where the mouse is, whether the left button is held, the keys held and
	/// the characters typed this frame.</summary>
	public static class Input {
		public static Vector3 mousePosition;
		static bool held;
		/// <summary>Pressing it (false to true) counts as a press on the next frame.</summary>
		public static bool mouseHeld {
			get => held;
			set { mousePressed |= value && !held; held = value; }
		}
		internal static bool mousePressed;
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static string inputString = "";
		/// <summary>
		/// The button number is ignored here and in GetMouseButtonDown, so any button reads as the
		/// left one; Unity tells buttons 0, 1 and 2 apart.
		/// </summary>
		public static bool GetMouseButton (int button) => mouseHeld;
		public static bool GetMouseButtonDown (int button) => mousePressed;
		public static bool GetKey (KeyCode key) => keys.Contains(key);
	}

	public static class Application {
		public static int loadedLevel;
		public static void LoadLevel (string name) => Engine.pending = name;
	}

	/// <summary>Kept as key=value lines in a file; the path is open so that tests can use another.</summary>
	public static class PlayerPrefs {
		public static string path = "PlayerPrefs.txt";
		static Dictionary<string, string> Read () => File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
		public static string GetString (string key, string defaultValue) => Read().TryGetValue(key, out string value) ? value : defaultValue;
		/// <summary>
		/// Strings and ints share one text store here, so GetInt parses whatever string is under
		/// the key; Unity keeps the two types apart and gives the default on a mismatch.
		/// </summary>
		public static int GetInt (string key, int defaultValue) => int.Parse(GetString(key, defaultValue.ToString()));
		public static void SetString (string key, string value) {
			Dictionary<string, string> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
		}
		public static void SetInt (string key, int value) => SetString(key, value.ToString());
	}

	public static class GUI {
		/// <summary>Adds the characters typed this frame to text, '\b' taking one off.</summary>
		public static string TextField (Rect position, string text, int maxLength) {
			// position is ignored and nothing is drawn; every call takes this frame's typed
			// characters, whereas Unity gives them only to the focused field.
			foreach (char c in Input.inputString)
				text = c != '\b' ? text + c : text.Substring(0, Math.Max(0, text.Length - 1));
			return text.Length > maxLength ? text.Substring(0, maxLength) : text;
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	/// <summary>A destroyed object equals null and is false in an if, as in Unity.</summary>
	public class Object {
		public string name;
		internal bool destroyed;
		public static implicit operator bool (Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator == (Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
		public static bool operator != (Object a, Object b) => !(a == b);
		public override bool Equals (object o) => base.Equals(o);
		public override int GetHashCode () => base.GetHashCode();
		/// <summary>
		/// A copy keeps the original's name, where Unity adds "(Clone)"; only a GameObject can be
		/// copied here, while Unity also clones a component along with its object.
		/// </summary>
		public static Object Instantiate (Object original) {
			GameObject copy = Engine.Copy((GameObject)original, null);
			Engine.Broadcast(copy, "Awake");
			Engine.Broadcast(copy, "OnEnable");
			return copy;
		}
		/// <summary>
		/// Only a GameObject can be destroyed here; Unity's Destroy also takes a single component.
		/// </summary>
		public static void Destroy (Object obj, float t = 0) => ((GameObject)obj).dieAt = Time.time + t;
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal readonly List<Component> components = new List<Component>();
		internal float dieAt = float.MaxValue;
		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public GameObject gameObject => this;
		public Transform transform => (Transform)components[0];
		public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T> () where T : Component => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T> () where T : Component => components.OfType<T>().ToArray();
		/// <summary>Runs OnEnable or OnDisable at once on the behaviours that it turns on or off.</summary>
		public void SetActive (bool value) {
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy && Engine.objects.Contains(this))
				Engine.Broadcast(this, value ? "OnEnable" : "OnDisable");
		}
		public static GameObject Find (string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T>();
		internal Component CopyTo (GameObject owner) {
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	/// <summary>Position is the parent's position plus localPosition; no rotation or scale.</summary>
	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion rotation;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Transform parent {
			get => parentTransform;
			// The local position is kept, so the world position follows the new parent; Unity's
			// parent setter keeps the world position instead.
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}
		public Vector3 position {
			get => parent is null ? localPosition : parent.position + localPosition;
			set => localPosition = parent is null ? value : value - parent.position;
		}
		public void Translate (Vector3 translation) => localPosition = localPosition + translation;
		public Transform FindChild (string name) => children.FirstOrDefault(c => c.gameObject.name == name);
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public void StartCoroutine (string methodName) => Engine.Resume(this, (IEnumerator)Engine.Call(this, methodName));
		public void InvokeRepeating (string methodName, float time, float repeatRate) => Engine.repeats.Add(new Engine.Repeat { behaviour = this, method = methodName, next = Time.time + time, rate = repeatRate });
	}

	public class Collider : Component { }

	public class BoxCollider : Collider {
		public Vector3 size;
		/// <summary>
		/// Depth is ignored, so boxes at different z still overlap, unlike Unity's 3D colliders.
		/// </summary>
		internal bool Overlaps (Vector3 centre, Vector3 extent) {
			Vector3 p = transform.position;
			return Math.Abs(p.x - centre.x) * 2 < size.x + extent.x && Math.Abs(p.y - centre.y) * 2 < size.y + extent.y;
		}
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public struct Ray {
		public Vector3 origin;
	}

	public static class Physics {
		/// <summary>The active box under the ray's x-y that is nearest the camera.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hit) {
			// Only the ray's x-y point is tested and the lowest z wins; Unity casts along the
			// ray's direction, which this Ray does not have.
			hit = new RaycastHit { collider = Engine.Active<BoxCollider>().Where(b => b.Overlaps(ray.origin, new Vector3())).OrderBy(b => b.transform.position.z).FirstOrDefault() };
			return hit.collider;
		}
	}

	/// <summary>Orthographic: orthographicSize world units from the screen's middle to its top.</summary>
	public class Camera : Component {
		public float orthographicSize = 5;
		/// <summary>
		/// The first active camera is main, whatever its tag; Unity's main is the first enabled
		/// camera tagged MainCamera.
		/// </summary>
		public static Camera main => Engine.Active<Camera>().FirstOrDefault();
		float unitsPerPixel => orthographicSize * 2 / Screen.height;
		public Ray ScreenPointToRay (Vector3 p) {
			Vector3 c = transform.position;
			return new Ray { origin = new Vector3(c.x + (p.x - Screen.width / 2f) * unitsPerPixel, c.y + (p.y - Screen.height / 2f) * unitsPerPixel, c.z) };
		}
		public Vector3 WorldToScreenPoint (Vector3 w) {
			Vector3 c = transform.position;
			return new Vector3((w.x - c.x) / unitsPerPixel + Screen.width / 2f, (w.y - c.y) / unitsPerPixel + Screen.height / 2f, w.z - c.z);
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public float mass = 1;
		public bool useGravity = true;
		/// <summary>One physics step of 0.02 s of the force.</summary>
		public void AddForce (Vector3 force) => velocity = velocity + force * (0.02f / mass);
	}

	/// <summary>A clip is only its name: the sounds are blank placeholders.</summary>
	public class AudioClip : Object { }

	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		/// <summary>
		/// isPlaying stays true until Stop, even for a clip that does not loop; Unity's turns false
		/// when such a clip ends.
		/// </summary>
		public bool isPlaying;
		public void Play () => isPlaying = true;
		public void Stop () => isPlaying = false;
	}

	public class ParticleSystem : Component {
		public bool isPlaying;
		public void Play () => isPlaying = true;
	}

	/// <summary>The engine player's loop, which the host (the example) drives: it registers the scenes in
	/// build order and runs one frame of 1/60 s at a time.</summary>
	public static class Engine {
		internal class Repeat {
			public MonoBehaviour behaviour;
			public string method;
			public float next, rate;
		}
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Repeat> repeats = new List<Repeat>();
		static List<(MonoBehaviour behaviour, IEnumerator routine, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly List<string> levels = new List<string>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static string pending;

		public static void AddScene (string name, Action build) {
			if (!levels.Contains(name))
				levels.Add(name);
			builders[name] = build;
		}

		/// <summary>Takes a built object out of the scene, to be copied by Instantiate.</summary>
		public static GameObject Prefab (GameObject go) {
			objects.Remove(go);
			foreach (Transform child in go.transform.children)
				Prefab(child.gameObject);
			return go;
		}

		public static void Frame () {
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Active<MonoBehaviour>())
				if (!b.started && Alive(b)) {
					b.started = true;
					Call(b, "Start");
				}
			foreach (Rigidbody r in Active<Rigidbody>()) {
				if (r.useGravity)
					r.velocity.y -= 9.81f * Time.deltaTime;
				r.transform.position = r.transform.position + r.velocity * Time.deltaTime;
			}
			RaycastHit hit;
			if (Input.mousePressed && Camera.main && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
				Send(hit.collider.gameObject, "OnMouseDown");
			Each("Update");
			foreach (Repeat r in repeats.ToList()) {
				if (!r.behaviour)
					repeats.Remove(r);
				else if (r.next <= Time.time) {
					r.next += r.rate;
					Call(r.behaviour, r.method);
				}
			}
			foreach (var r in routines.ToList())
				if (r.due <= Time.time) {
					routines.Remove(r);
					if (Alive(r.behaviour))
						Resume(r.behaviour, r.routine);
				}
			List<BoxCollider> boxes = Active<BoxCollider>();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (boxes[i].Overlaps(boxes[j].transform.position, boxes[j].size)) {
						now.Add((boxes[i], boxes[j]));
						// Any two active boxes get trigger messages here; Unity sends them only
						// when one collider is a trigger and one of the pair has a Rigidbody.
						string message = touching.Contains((boxes[i], boxes[j])) ? "OnTriggerStay" : "OnTriggerEnter";
						Send(boxes[i].gameObject, message, boxes[j]);
						Send(boxes[j].gameObject, message, boxes[i]);
					}
			touching = now;
			Each("OnGUI");
			foreach (GameObject o in objects.Where(o => o.dieAt <= Time.time).ToList())
				Remove(o);
			Input.inputString = "";
			Input.mousePressed = false;
			if (pending != null)
				Load();
		}

		static void Load () {
			foreach (GameObject o in objects.ToList())
				Remove(o);
			repeats.Clear();
			routines.Clear();
			touching.Clear();
			Application.loadedLevel = levels.IndexOf(pending);
			Action build = builders[pending];
			pending = null;
			build();
			Each("Awake", false);
			Each("OnEnable", false);
		}

		static void Remove (GameObject go) {
			objects.Remove(go);
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
			foreach (Transform child in go.transform.children)
				Remove(child.gameObject);
		}

		internal static GameObject Copy (GameObject original, Transform parent) {
			GameObject copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.components.AddRange(original.components.Skip(1).Select(c => c.CopyTo(copy)));
			foreach (Transform child in original.transform.children)
				Copy(child.gameObject, copy.transform);
			return copy;
		}

		internal static List<T> Active<T> () where T : Component => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();

		static bool Alive (MonoBehaviour b) => b && b.gameObject.activeInHierarchy;

		/// <summary>Sends the message to the active behaviours that have started, or to those that have not.</summary>
		static void Each (string message, bool started = true) {
			foreach (MonoBehaviour b in Active<MonoBehaviour>())
				if (Alive(b) && b.started == started)
					Call(b, message);
		}

		static void Send (GameObject go, string message, params object[] args) {
			foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
				Call(b, message, args);
		}

		internal static void Broadcast (GameObject go, string message) {
			if (!go.activeInHierarchy)
				return;
			Send(go, message);
			foreach (Transform child in go.transform.children.ToList())
				Broadcast(child.gameObject, message);
		}

		/// <summary>Calls a message by name, private or not; what it throws is printed and the frame goes on.</summary>
		internal static object Call (MonoBehaviour b, string message, params object[] args) {
			MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				return method?.Invoke(b, method.GetParameters().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				Log(b, message, e.InnerException);
				return null;
			}
		}

		static void Log (MonoBehaviour b, string message, Exception e) => Console.WriteLine($"{e.GetType().Name} in {b.GetType().Name}.{message}: {e.Message}");

		/// <summary>Runs a coroutine to its next yield; WaitForSeconds holds it for that much game time.</summary>
		internal static void Resume (MonoBehaviour b, IEnumerator routine) {
			try {
				if (!routine.MoveNext())
					return;
			} catch (Exception e) {
				Log(b, "coroutine", e);
				return;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			routines.Add((b, routine, Time.time + (wait == null ? 0 : wait.seconds)));
		}
	}
}
