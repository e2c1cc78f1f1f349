// Stand-in for the Unity engine, a host program that is not rebuilt here: the members that src/
// calls, under Unity's names, and a player loop (Engine) that the Player drives. There is no
// renderer, sound or device: pictures come out blank and the phone's Java side only logs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		public static void Destroy (Object obj) {
			// The scripts destroy only material copies and a screenshot texture, which the garbage
			// collector frees here.
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// The object and its children, leaving out what isn't active, as Unity does by default.
		/// </summary>
		public T[] GetComponentsInChildren<T> () where T : Component {
			if (!activeInHierarchy) {
				return new T[0];
			}
			return components.OfType<T>().Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		/// <summary>
		/// Calls the method on every MonoBehaviour of this object that has it, private ones too.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray()) {
				Engine.Call(behaviour, methodName, value);
			}
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void Invoke (string methodName, float time) {
			Engine.invokes.Add(Tuple.Create(Time.time + time, this, methodName));
		}

		/// <summary>
		/// Runs the routine to its first yield now; the player loop resumes it at the end of a frame.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext()) {
				Engine.coroutines.Add(routine);
			}
		}
	}

	/// <summary>
	/// Position only: position is the parent's position plus localPosition.
	/// </summary>
	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 eulerAngles;
		internal readonly List<Transform> children = new List<Transform>();
		private Transform mParent;

		/// <summary>
		/// Moves the object under the new parent, keeping where it is in the world, as Unity does.
		/// </summary>
		public Transform parent {
			get { return mParent; }
			set {
				Vector3 world = position;
				if (mParent != null) {
					mParent.children.Remove(this);
				}
				mParent = value;
				if (value != null) {
					value.children.Add(this);
				}
				position = world;
			}
		}

		public Vector3 position {
			get { return mParent == null ? localPosition : mParent.position + localPosition; }
			set { localPosition = mParent == null ? value : value - mParent.position; }
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
		}
	}

	public class Collider : Behaviour {
	}

	public class BoxCollider : Collider {
	}

	public class Renderer : Component {
		public Material sharedMaterial = new Material();

		public Material material {
			set { sharedMaterial = value; }
		}
	}

	public class ParticleSystem : Component {
	}

	public class Material : Object {
		public int renderQueue;

		internal Material () {
		}

		public Material (Material source) {
			name = source.name;
			renderQueue = source.renderQueue;
		}
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
		private readonly int width;
		private readonly int height;

		public Texture2D (int width, int height, TextureFormat format, bool mipmap) {
			this.width = width;
			this.height = height;
		}

		// No renderer here: there is nothing on the screen to read, so the texture stays blank.
		public void ReadPixels (Rect source, int destX, int destY) {
		}

		public void Apply () {
		}

		public byte[] EncodeToPNG () {
			return Engine.BlankPng(width, height);
		}
	}

	public class AudioSource : Behaviour {
		// No sound device here.
		public void Play () {
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString () {
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Rect {
		public Rect (float x, float y, float width, float height) {
		}
	}

	public enum TextureFormat {
		RGB24 = 3,
	}

	public enum ScreenOrientation {
		Unknown = 0,
		LandscapeRight = 4,
	}

	public enum RuntimePlatform {
		OSXEditor = 0,
		Android = 11,
	}

	public class HideInInspector : Attribute {
	}

	public class WaitForEndOfFrame {
	}

	public static class Time {
		internal static float time;

		/// <summary>
		/// A fixed step of 1/32 second, so that waits add up exactly.
		/// </summary>
		public static float deltaTime { get { return 1f / 32; } }
	}

	public static class Input {
		internal static bool mouseDown;
		internal static bool mouseUp;

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButtonUp (int button) {
			return button == 0 && mouseUp;
		}
	}

	public static class Screen {
		public static ScreenOrientation orientation;
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	public static class Resources {
		/// <summary>
		/// The art isn't in the repo: a blank texture named after the path.
		/// </summary>
		public static Object Load (string path) {
			return new Texture { name = path };
		}
	}

	public static class Application {
		/// <summary>
		/// The device that the game's native calls are written for.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static string persistentDataPath { get { return Path.Combine(Path.GetTempPath(), "Game"); } }

		public static void OpenURL (string url) {
			Debug.Log("OpenURL " + url);
		}

		public static void CaptureScreenshot (string filename) {
			Directory.CreateDirectory(persistentDataPath);
			File.WriteAllBytes(Path.Combine(persistentDataPath, filename), Engine.BlankPng(Screen.width, Screen.height));
		}

		public static void LoadLevel (int index) {
			Engine.level = index;
		}
	}

	public class WWWForm {
		internal string fieldName;
		internal string fileName;
		internal byte[] contents;

		public void AddBinaryData (string fieldName, byte[] contents, string fileName) {
			this.fieldName = fieldName;
			this.contents = contents;
			this.fileName = fileName;
		}
	}

	/// <summary>
	/// The phone's Java side isn't here: an object is only its name.
	/// </summary>
	public class AndroidJavaObject {
		protected readonly string className;

		public AndroidJavaObject (string className) {
			this.className = className;
		}

		public T GetStatic<T> (string fieldName) {
			return (T)(object)new AndroidJavaObject(className + "." + fieldName);
		}

		public void CallStatic (string methodName, params object[] args) {
			Debug.Log(className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		public override string ToString () {
			return className;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base(className) {
		}
	}

	/// <summary>
	/// The player loop, which the Player steps one frame at a time.
	/// </summary>
	internal static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Tuple<float, MonoBehaviour, string>> invokes = new List<Tuple<float, MonoBehaviour, string>>();
		internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();
		internal static int level = -1;
		/// <summary>
		/// Builds level n: the Player sets it.
		/// </summary>
		internal static Action<int> buildLevel;

		/// <summary>
		/// Starts what is new, updates, runs the Invokes whose time has come, resumes coroutines at the
		/// end of the frame, then loads a level that was asked for.
		/// </summary>
		internal static void Frame () {
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour behaviour in Running().Where(b => !b.started)) {
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in Running().Where(b => b.started)) {
				Call(behaviour, "Update");
			}
			foreach (Tuple<float, MonoBehaviour, string> invoke in invokes.Where(i => i.Item1 <= Time.time).ToArray()) {
				invokes.Remove(invoke);
				Call(invoke.Item2, invoke.Item3);
			}
			foreach (IEnumerator routine in coroutines.ToArray()) {
				if (!routine.MoveNext()) {
					coroutines.Remove(routine);
				}
			}
			Input.mouseDown = false;
			Input.mouseUp = false;
			if (level >= 0) {
				LoadLevel(level);
			}
		}

		/// <summary>
		/// Drops every object, with what it had scheduled, and builds the level.
		/// </summary>
		internal static void LoadLevel (int index) {
			level = -1;
			foreach (GameObject gameObject in objects.ToArray()) {
				gameObject.SendMessage("OnDestroy");
			}
			objects.Clear();
			invokes.Clear();
			coroutines.Clear();
			buildLevel(index);
		}

		/// <summary>
		/// The enabled behaviours on objects that are active with all their parents.
		/// </summary>
		private static MonoBehaviour[] Running () {
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToArray();
		}

		internal static void Call (MonoBehaviour target, string methodName, object value = null) {
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
				method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}

		internal static byte[] BlankPng (int width, int height) {
			return BigGustave.PngBuilder.Create(width, height, false).Save();
		}
	}
}
