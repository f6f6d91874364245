// Stand-in for the Unity engine: the members these scripts call, and Engine, the host's side that loads
// scenes and runs frames as Unity's player would. It draws nothing and plays nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		public static void Destroy(Object obj, float t = 0f) {
			if (obj != null) {
				Engine.destroying.Add((obj, Engine.time + t));
			}
		}

		// The only prefabs are blank placeholders (see Resources): a copy takes the name, the transform's values and the box.
		public static Object Instantiate(Object original) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			copy.AddComponent<BoxCollider2D>().size = source.GetComponent<BoxCollider2D>().size;
			return copy;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new() {
			T part = new T();
			part.gameObject = this;
			components.Add(part);
			return part;
		}

		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(obj => obj.name == name && obj.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) {
			Engine.Step(this, routine);
		}
	}

	public class Transform : Component {
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		// Rotation and scale are left out: a position is the parent's plus the local one.
		public Vector3 position {
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public Transform GetChild(int index) {
			return children[index];
		}

		public Transform Find(string path) {
			Transform found = this;
			foreach (string part in path.Split('/')) {
				found = found.children.FirstOrDefault(child => child.gameObject.name == part);
				if (found == null) {
					return null;
				}
			}
			return found;
		}
	}

	public record struct Vector2(float x, float y) {
		public static Vector2 zero => default;
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
	}

	public record struct Vector3(float x, float y, float z) {
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public record struct Color(float r, float g, float b, float a = 1f);

	public class Sprite : Object {
	}

	public class SpriteRenderer : Behaviour {
		public Sprite sprite;
		public Color color = new Color(1f, 1f, 1f);
	}

	public class Camera : Behaviour {
		// The host's screen is laid over the world one to one, its lower left corner (0, 0) and the world's origin its middle.
		internal static readonly Vector3 screenMiddle = new Vector3(400f, 300f, 0f);

		public Vector3 ScreenToWorldPoint(Vector3 position) {
			return position - screenMiddle;
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;

		public void PlayDelayed(float delay) {
			Debug.Log("sound: " + clip.name + (delay > 0f ? " after " + delay + " s" : ""));
		}
	}

	public enum KeyCode { None, Escape }

	public struct Touch {
		public Vector2 position;
	}

	public static class Input {
		internal static bool mouseDown;
		internal static KeyCode keyDown;
		public static Vector3 mousePosition { get; internal set; }
		// The host has no touch screen: taps come as the mouse's.
		public static int touchCount => 0;

		public static Touch GetTouch(int index) {
			throw new ArgumentOutOfRangeException(nameof(index));
		}

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && mouseDown;
		}

		public static bool GetKeyDown(KeyCode key) {
			return key == keyDown;
		}
	}

	public class BoxCollider2D : Behaviour {
		public Vector2 size = new Vector2(1f, 1f);
	}

	public struct RaycastHit2D {
		public Transform transform;
		public static implicit operator bool(RaycastHit2D hit) => hit.transform != null;
	}

	public static class Physics2D {
		// Only the zero direction is cast: the hit is the first active box that holds the point.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) {
			foreach (GameObject obj in Engine.objects.Where(obj => obj.activeInHierarchy)) {
				BoxCollider2D box = obj.GetComponent<BoxCollider2D>();
				Vector3 at = obj.transform.position;
				if (box != null && box.enabled && Math.Abs(origin.x - at.x) <= box.size.x / 2 && Math.Abs(origin.y - at.y) <= box.size.y / 2) {
					return new RaycastHit2D { transform = obj.transform };
				}
			}
			return default;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public sealed class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Resources {
		// No asset ships: a prefab is a blank placeholder named after the path's last part, kept out of the scenes,
		// with a box, as the scripts tap the windows they load.
		public static Object Load(string path) {
			GameObject asset = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
			asset.AddComponent<BoxCollider2D>();
			Engine.objects.Remove(asset);
			return asset;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute {
	}

	/// <summary>
	/// The host's side: the objects of the loaded scenes, a clock, and the frames that run the scripts.
	/// </summary>
	public static class Engine {
		private const float deltaTime = 0.05f;
		public static float time { get; private set; }
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(Object target, float at)> destroying = new List<(Object, float)>();
		private static readonly List<(MonoBehaviour owner, IEnumerator routine, float at)> waiting = new List<(MonoBehaviour, IEnumerator, float)>();

		internal static void Clear() {
			objects.Clear();
			destroying.Clear();
			waiting.Clear();
		}

		/// <summary>A mouse button down over this point of the world, for the next frame.</summary>
		public static void Tap(Vector2 worldPoint) {
			Input.mousePosition = (Vector3)worldPoint + Camera.screenMiddle;
			Input.mouseDown = true;
		}

		/// <summary>A key down, for the next frame.</summary>
		public static void Press(KeyCode key) {
			Input.keyDown = key;
		}

		/// <summary>Runs frames until no coroutine waits and no Destroy is due, one at least.</summary>
		public static void Run() {
			int frames = 0;
			do {
				Frame();
			} while ((waiting.Count > 0 || destroying.Count > 0) && ++frames < 10000);
		}

		/// <summary>Awake and Start once, Update, the coroutines and Destroys that are due; then the input is spent.</summary>
		public static void Frame() {
			List<MonoBehaviour> scripts = objects.Where(obj => obj.activeInHierarchy)
				.SelectMany(obj => obj.components.OfType<MonoBehaviour>()).Where(script => script.enabled).ToList();
			foreach (MonoBehaviour script in scripts.Where(script => !script.awoken)) {
				script.awoken = true;
				Send(script, "Awake");
			}
			foreach (MonoBehaviour script in scripts.Where(script => !script.started)) {
				script.started = true;
				Send(script, "Start");
			}
			foreach (MonoBehaviour script in scripts) {
				Send(script, "Update");
			}
			foreach (var due in waiting.Where(entry => entry.at <= time).ToList()) {
				waiting.Remove(due);
				Step(due.owner, due.routine);
			}
			foreach (var due in destroying.Where(entry => entry.at <= time).ToList()) {
				destroying.Remove(due);
				Remove(due.target);
			}
			time += deltaTime;
			Input.mouseDown = false;
			Input.keyDown = KeyCode.None;
		}

		internal static void Step(MonoBehaviour owner, IEnumerator routine) {
			if (objects.Contains(owner.gameObject) && owner.gameObject.components.Contains(owner) && Guard(routine.MoveNext)) {
				waiting.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
			}
		}

		private static void Send(MonoBehaviour script, string message) {
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			Guard(() => {
				method?.Invoke(script, null);
				return true;
			});
		}

		// As in Unity, what a script throws is logged and the frame goes on.
		private static bool Guard(Func<bool> step) {
			try {
				return step();
			} catch (Exception e) {
				Debug.Log(e.GetBaseException());
				return false;
			}
		}

		private static void Remove(Object target) {
			if (target is GameObject obj) {
				foreach (Transform child in obj.transform.children.ToList()) {
					Remove(child.gameObject);
				}
				obj.transform.parent = null;
				objects.Remove(obj);
			} else if (target is Component part) {
				part.gameObject.components.Remove(part);
			}
		}
	}
}

namespace UnityEngine.SceneManagement {
	public enum LoadSceneMode { Single, Additive }

	public struct Scene {
		public string name;
		public bool isLoaded;
	}

	public static class SceneManager {
		// The scene loaded alone comes first and is the active one; additive ones follow it.
		private static readonly List<string> loaded = new List<string>();

		public static Scene GetActiveScene() {
			return GetSceneByName(loaded[0]);
		}

		public static Scene GetSceneByName(string name) {
			return new Scene { name = name, isLoaded = loaded.Contains(name) };
		}

		/// <summary>Host side: a scene loaded alone ends every object of the scenes before it; its own objects are made after this.</summary>
		public static void LoadScene(string name, LoadSceneMode mode = LoadSceneMode.Single) {
			if (mode == LoadSceneMode.Single) {
				Engine.Clear();
				loaded.Clear();
			}
			loaded.Add(name);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
		public Sprite sprite;
	}
}
