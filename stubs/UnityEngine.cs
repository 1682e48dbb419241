// Stand-in for the game engine's scripting API (UnityEngine, with its UI and SceneManagement parts).
// It is no engine: there is no renderer, physics, sound device or animator, and no scene content.
// It keeps the objects that a host builds, runs their scripts' frames as the engine does
// (Awake, Start, Update, Invokes, coroutines, destroys, scene loads) and holds what the scripts
// show, play or save, for the host and the tests to read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	/// <summary>
	/// Unity overloads == so that a destroyed object compares equal to null; this stub has no such
	/// overload, so a reference to a destroyed object stays non-null here.
	/// </summary>
	public class Object {
		public string name { get; set; }
		internal bool destroyed;

		public static void Destroy (Object obj) {
			if (obj != null) Engine.destroys.Add (obj);
		}

		public static void DontDestroyOnLoad (Object obj) {
			((obj as Component)?.gameObject ?? (GameObject)obj).kept = true;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		internal bool kept;
		public Transform transform = new Transform ();
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name) {
			this.name = name;
			Engine.objects.Add (this);
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.activeSelf && o.name == name);
		}

		public T AddComponent<T> () where T : Component {
			return (T)Add (typeof (T));
		}

		Component Add (Type type) {
			foreach (RequireComponent required in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (!components.Any (c => required.type.IsInstanceOfType (c))) Add (required.type);
			Component component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		/// <summary>
		/// A message that no component receives is dropped silently here, while Unity's default
		/// SendMessage option logs an error when there is no receiver.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components.ToList ()) Engine.Call (component, methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool awoken, started;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {

		public void StartCoroutine (IEnumerator routine) {
			Engine.Step (this, routine);
		}

		public void Invoke (string methodName, float time) {
			Engine.timers.Add (new Engine.Timer { owner = this, method = methodName, frame = Engine.frame, at = Engine.clock + time });
		}
	}

	/// <summary>
	/// The engine's part: the host builds a scene's objects, then calls RunFrame for each frame.
	/// </summary>
	public static class Engine {
		internal class Timer {
			public MonoBehaviour owner;
			public IEnumerator routine;
			public string method;
			public int frame;
			public double at;
		}

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Object> destroys = new List<Object> ();
		internal static List<Timer> timers = new List<Timer> ();
		internal static int frame;
		internal static double clock;
		internal static Scene? load;
		public static bool quit;
		public static string openedURL;
		public static int clipPlays;

		public static void RunFrame (float seconds) {
			if (quit) return;
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			// Awake waits here for the next RunFrame, unlike Unity, which calls it as soon as the
			// component is added to an active object; OnEnable is never called in this stub.
			foreach (Component c in Live ()) if (!c.awoken && c.gameObject.activeSelf) { c.awoken = true; Call (c, "Awake"); }
			foreach (Component c in Live ()) if (c.awoken && !c.started && c.gameObject.activeSelf) { c.started = true; Call (c, "Start"); }
			foreach (Component c in Live ()) if (c.started) Call (c, "Update");
			foreach (Timer t in timers.ToArray ()) {
				if (!t.owner.destroyed && (t.frame >= frame || clock + 1e-6 < t.at)) continue;
				timers.Remove (t);
				if (t.owner.destroyed) continue;
				if (t.routine != null) Step (t.owner, t.routine);
				else Call (t.owner, t.method);
			}
			foreach (Object o in destroys) Remove (o);
			destroys.Clear ();
			if (load == null) return;
			foreach (GameObject o in objects.ToList ()) if (!o.kept) Remove (o);
			SceneManager.active = load.Value;
			load = null;
		}

		public static void Reset () {
			objects.Clear ();
			destroys.Clear ();
			timers.Clear ();
			frame = 0;
			clock = 0;
			load = null;
			quit = false;
			openedURL = null;
			clipPlays = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			AudioListener.volume = 1;
			PlayerPrefs.keys.Clear ();
			SceneManager.active = new Scene ();
			GoogleMobileAds.Api.BannerView.shown.Clear ();
			GoogleMobileAds.Api.InterstitialAd.loads = 0;
			GoogleMobileAds.Api.InterstitialAd.shows = 0;
		}

		static List<Component> Live () {
			return objects.SelectMany (o => o.components).ToList ();
		}

		internal static void Call (Component c, string name, object value = null) {
			MethodInfo method = c.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || c.destroyed || !c.gameObject.activeSelf) return;
			object[] args = method.GetParameters ().Length == 0 ? null : new[] { value };
			method.Invoke (c, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		internal static void Step (MonoBehaviour owner, IEnumerator routine) {
			if (!routine.MoveNext ()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			timers.Add (new Timer { owner = owner, routine = routine, frame = frame, at = clock + (wait == null ? 0 : wait.seconds) });
		}

		static void Remove (Object o) {
			if (o.destroyed) return;
			o.destroyed = true;
			GameObject go = o as GameObject;
			if (go == null) {
				((Component)o).gameObject.components.Remove ((Component)o);
				return;
			}
			objects.Remove (go);
			foreach (Component c in go.components) c.destroyed = true;
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public Type type;

		public RequireComponent (Type requiredComponent) {
			type = requiredComponent;
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public struct Vector3 {
	}

	public class Transform {
		public Vector3 position;
	}

	public class Collider : Component {
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public int plays;

		public void Play () {
			plays++;
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) {
			Engine.clipPlays++;
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Animator : Component {
		public List<string> triggers = new List<string> ();

		public void SetTrigger (string name) {
			triggers.Add (name);
		}
	}

	public class GUIText : Component {
		public string text;
	}

	public class CanvasRenderer {
		float alpha = 1;

		public void SetAlpha (float alpha) {
			this.alpha = alpha;
		}

		public float GetAlpha () {
			return alpha;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Application {
		/// <summary>
		/// Unity ends the player and ignores the call in the editor; here only the flag is set, and
		/// every later RunFrame then returns at once.
		/// </summary>
		public static void Quit () {
			Engine.quit = true;
		}

		/// <summary>
		/// No browser or store here: the address is printed and kept.
		/// </summary>
		public static void OpenURL (string url) {
			Console.WriteLine ("open " + url);
			Engine.openedURL = url;
		}

		public static void LoadLevel (int index) {
			// A scene loaded by index keeps a null name here, while in Unity the loaded scene
			// reports its name.
			Engine.load = new Scene { buildIndex = index };
		}
	}

	/// <summary>
	/// Saved keys live for the whole run; Save writes them to a file in the working folder, read back at start.
	/// </summary>
	public static class PlayerPrefs {
		const string file = "playerprefs.txt";
		internal static Dictionary<string, int> keys = File.Exists (file)
			? File.ReadAllLines (file).Select (l => l.Split ('\t')).ToDictionary (p => p[0], p => int.Parse (p[1]))
			: new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0) {
			int value;
			return keys.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			keys[key] = value;
		}

		public static void DeleteAll () {
			keys.Clear ();
		}

		public static void Save () {
			File.WriteAllLines (file, keys.Select (k => k.Key + "\t" + k.Value));
		}
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name;
		public int buildIndex;
	}

	public static class SceneManager {
		internal static Scene active;

		public static void LoadScene (string sceneName) {
			// A scene loaded by name gets buildIndex -1 here, while in Unity it has its index in
			// the build settings.
			Engine.load = new Scene { name = sceneName, buildIndex = -1 };
		}

		public static Scene GetActiveScene () {
			return active;
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		public CanvasRenderer canvasRenderer = new CanvasRenderer ();

		/// <summary>
		/// Nothing is drawn here, so the alpha reaches its target at once.
		/// </summary>
		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale) {
			canvasRenderer.SetAlpha (alpha);
		}
	}
}

// KillBloodSplat.cs imports these two; nothing in them is called.
namespace UnityEngine.Events {
	class Placeholder {
	}
}

namespace UnityEngine.EventSystems {
	class Placeholder {
	}
}
