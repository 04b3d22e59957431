// A plain stand-in of the Unity engine, not Unity itself: only the members that the game's scripts
// call, with Unity's names, plus the Engine class, which does the host's part (the frame loop,
// mouse input, level loading). No package serves Unity, so the scripts build and run against this.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }
	}

	public class GameObject : Object {
		List<Component> components = new List<Component>();
		public Transform transform;
		public string tag = "Untagged";
		public bool active = true;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in components)
				if (c is T) return (T)c;
			return null;
		}

		internal List<MonoBehaviour> Scripts() {
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (Component c in components)
				if (c is MonoBehaviour) scripts.Add((MonoBehaviour)c);
			return scripts;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public void SetActiveRecursively(bool state) {
			active = state;
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.SetActiveRecursively(state);
		}

		// Calls the method of that name, private too, on each script of this object.
		public void SendMessage(string methodName, SendMessageOptions options) {
			// The options argument is ignored here: nothing is reported when no script has the
			// method, while Unity logs an error for RequireReceiver.
			foreach (MonoBehaviour script in Scripts()) Engine.Call(script, methodName);
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver } // no error where none has the method

	public class Component : Object {
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Camera camera { get { return gameObject.camera; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Collider collider { get { return gameObject.collider; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component {
		internal bool awake, started;

		// Runs to the first yield at once; the rest runs in later frames.
		public void StartCoroutine(IEnumerator routine) { Engine.Resume(routine); }

		public static void print(object message) { Debug.Log(message); }
	}

	// Position and scale only: the world position is the parent's plus localPosition.
	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position {
			// The parent's scale and rotation play no part here, unlike Unity, which scales and
			// rotates localPosition by the parent; a child lands at the parent's position plus
			// localPosition as given.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public class Texture : Object { }

	public class Texture2D : Texture {
		public Texture2D(int width, int height) { }
	}

	public class Material {
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
		public Texture GetTexture(string propertyName) {
			Texture texture;
			textures.TryGetValue(propertyName, out texture);
			return texture;
		}
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	// An orthographic camera looking along +z.
	public class Camera : Component {
		public float orthographicSize = 5;

		public static Camera main {
			get {
				foreach (GameObject o in Engine.Objects)
					if (o.active && o.tag == "MainCamera" && o.camera != null) return o.camera;
				return null;
			}
		}

		float UnitsPerPixel { get { return 2 * orthographicSize / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position) {
			Vector3 c = transform.position;
			// Every camera is treated as orthographic here, whatever its settings, while a new
			// camera in Unity is perspective.
			Vector3 origin = new Vector3(c.x + (position.x - Screen.width / 2f) * UnitsPerPixel, c.y + (position.y - Screen.height / 2f) * UnitsPerPixel, c.z);
			return new Ray(origin, new Vector3(0, 0, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 position) {
			Vector3 c = transform.position;
			return new Vector3((position.x - c.x) / UnitsPerPixel + Screen.width / 2f, (position.y - c.y) / UnitsPerPixel + Screen.height / 2f, position.z - c.z);
		}
	}

	// A box centred on the object's position, as large as its localScale in x and y.
	public class Collider : Component { }

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public static class Physics {
		// The nearest collider of an active object within distance, along +z from the ray's origin.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit();
			foreach (GameObject o in Engine.Objects) {
				if (!o.active || o.collider == null) continue;
				Vector3 p = o.transform.position;
				Vector3 size = o.transform.localScale;
				float d = p.z - ray.origin.z;
				// The ray's direction is ignored and the box is the object's own localScale, not
				// its world size; Unity casts along ray.direction against the collider's world
				// bounds.
				if (d >= 0 && d <= distance && Math.Abs(ray.origin.x - p.x) <= size.x / 2 && Math.Abs(ray.origin.y - p.y) <= size.y / 2) {
					hitInfo.collider = o.collider;
					distance = d;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public enum KeyCode { Mouse0 = 323 }

	public static class Input {
		public static Vector3 mousePosition;
		internal static bool pressed, released;
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Mouse0 && pressed; }
		public static bool GetKeyUp(KeyCode key) { return key == KeyCode.Mouse0 && released; }
	}

	public static class Screen {
		public static int width { get; private set; } = 800;
		public static int height { get; private set; } = 480;
		public static void SetResolution(int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	// Kept in memory.
	public static class PlayerPrefs {
		static Dictionary<string, object> values = new Dictionary<string, object>();
		public static void SetInt(string key, int value) { values[key] = value; }
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : 0; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static void Quit() { Engine.quit = true; }
		// The level loads at the end of this frame.
		public static void LoadLevel(int index) { Engine.nextLevel = index; }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class AudioSource : Component {
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true from then on in this stub, while Unity's turns false when playback
		/// ends.
		/// </summary>
		public void Play() { isPlaying = true; }
	}

	public class GUIText : Component {
		public Vector2 pixelOffset;
	}

	public class TextMesh : Component {
		public string text;
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// Calls the public static methods of the C# class whose full name is className.
	public class AndroidJavaClass {
		Type type;

		public AndroidJavaClass(string className) {
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies()) {
				type = assembly.GetType(className ?? "");
				if (type != null) return;
			}
			throw new Exception("java.lang.ClassNotFoundException: " + className);
		}

		public void CallStatic(string methodName, params object[] args) { CallStatic<object>(methodName, args); }

		public T CallStatic<T>(string methodName, params object[] args) { return (T)type.GetMethod(methodName).Invoke(null, args); }
	}

	public static class AndroidJNI {
		public static int AttachCurrentThread() { return 0; }
	}

	// The host's part: the objects of the loaded level, the frame loop, mouse presses and level loading.
	public static class Engine {
		public static List<GameObject> Objects = new List<GameObject>();
		public static Action<int> Layout; // lays out the objects of a level
		public static bool quit;
		internal static int nextLevel = -1;
		static float time;
		static List<KeyValuePair<float, IEnumerator>> routines = new List<KeyValuePair<float, IEnumerator>>();

		// The mouse goes down, or up, at this screen point in the next frame.
		public static void Press(Vector3 screenPoint) { Input.mousePosition = screenPoint; Input.pressed = true; }
		public static void Release(Vector3 screenPoint) { Input.mousePosition = screenPoint; Input.released = true; }

		// One frame, in Unity's order: Awake, Start, Update, then the coroutines whose wait is over.
		public static void Frame(float seconds) {
			time += seconds;
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject o in Objects.ToArray()) scripts.AddRange(o.Scripts());
			foreach (MonoBehaviour s in scripts)
				if (s.gameObject.active && !s.awake) { s.awake = true; Call(s, "Awake"); }
			foreach (MonoBehaviour s in scripts)
				if (s.gameObject.active && s.awake && !s.started) { s.started = true; Call(s, "Start"); }
			foreach (MonoBehaviour s in scripts)
				if (s.gameObject.active && s.started) Call(s, "Update");
			foreach (KeyValuePair<float, IEnumerator> r in routines.ToArray())
				if (r.Key <= time + 0.0001f) { routines.Remove(r); Resume(r.Value); }
			Input.pressed = Input.released = false;
			if (nextLevel >= 0) Load(nextLevel);
		}

		// Destroys the loaded level's objects and lays out the level given.
		public static void Load(int level) {
			foreach (GameObject o in Objects)
				foreach (MonoBehaviour s in o.Scripts())
					if (s.awake) Call(s, "OnDestroy");
			Objects.Clear();
			routines.Clear();
			nextLevel = -1;
			Application.loadedLevel = level;
			if (Layout != null) Layout(level);
		}

		internal static void Resume(IEnumerator routine) {
			if (!routine.MoveNext()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			routines.Add(new KeyValuePair<float, IEnumerator>(time + (wait == null ? 0 : wait.seconds), routine));
		}

		internal static void Call(MonoBehaviour script, string methodName) {
			MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null) method.Invoke(script, null);
		}
	}
}
