// Stand-in for the game engine's UnityEngine API: the frame loop and the engine services this
// game calls (time, input, random numbers, saved preferences, resources, scene loading, logging).
// `Host` is a stand-in only class: the program that plays the engine's part (example/, tests)
// drives frames, feeds input, registers prefabs and scene builders with it, and resets the world.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float due, repeat;
			public int frame;
		}

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public float resumeTime;
			public int resumeFrame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> destroyQueue = new List<Object> ();
		internal static readonly List<Invocation> invokes = new List<Invocation> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>> ();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		internal static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode> (), keysDown = new HashSet<KeyCode> ();
		static readonly HashSet<KeyCode> keysPressed = new HashSet<KeyCode> ();
		static string pendingScene;
		internal static int buildingAssets;
		internal static string guiClick;
		internal static int frameCount;

		/// <summary>Exceptions thrown by scripts; like the engine, the frame goes on after one.</summary>
		public static readonly List<Exception> Errors = new List<Exception> ();
		public static string OpenedURL;
		public static bool QuitRequested;
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static Vector3 mousePosition;

		/// <summary>Destroys every object and forgets prefabs, scenes, input, timers and saved preferences.</summary>
		public static void Reset ()
		{
			foreach (GameObject go in objects.ToArray ())
				if (!go.destroyed)
					MarkDestroyed (go, false);
			objects.Clear ();
			destroyQueue.Clear ();
			invokes.Clear ();
			routines.Clear ();
			prefabs.Clear ();
			Resources.loadedAssets.Clear ();
			scenes.Clear ();
			keysHeld.Clear ();
			keysDown.Clear ();
			keysPressed.Clear ();
			Errors.Clear ();
			pendingScene = null;
			guiClick = null;
			OpenedURL = null;
			QuitRequested = false;
			systemLanguage = SystemLanguage.English;
			mousePosition = Vector3.zero;
			Time.time = 0f;
			Time.deltaTime = 0f;
			Time.timeScale = 1f;
			Application.loadedLevelName = string.Empty;
			PlayerPrefs.DeleteAll ();
			Localization.ResetStandIn ();
			GooglePlayConnection.ResetStandIn ();
			GooglePlayManager.ResetStandIn ();
			GoogleMobileAds.Api.InterstitialAd.ResetStandIn ();
		}

		public static void RegisterPrefab (string path, Func<GameObject> build)
		{
			prefabs[path] = build;
			Resources.loadedAssets.Remove (path);
		}

		internal static Func<GameObject> PrefabFor (string path)
		{
			Func<GameObject> build;
			return prefabs.TryGetValue (path, out build) ? build : null;
		}

		/// <summary>Builds an asset: a GameObject outside the scene that only copies made by Instantiate bring to life.</summary>
		public static GameObject Prefab (Func<GameObject> build)
		{
			buildingAssets++;
			try {
				return build ();
			} finally {
				buildingAssets--;
			}
		}

		public static void RegisterScene (string name, Action build) { scenes[name] = build; }

		/// <summary>The object instantiated from the Resources path that is still alive, or null.</summary>
		public static GameObject Opened (string resourcePath)
		{
			foreach (GameObject go in objects)
				if (go.resourcePath == resourcePath && !go.destroyed && !destroyQueue.Contains (go))
					return go;
			return null;
		}

		/// <summary>The key goes down in the next frame and up after it.</summary>
		public static void PressKey (KeyCode key) { keysPressed.Add (key); }

		public static void ClickGUIButton (string caption) { guiClick = caption; }

		public static void Run (float seconds, float deltaTime = 1f / 30f)
		{
			for (float t = 0; t < seconds; t += deltaTime)
				Frame (deltaTime);
		}

		public static bool RunUntil (Func<bool> done, float maxSeconds, float deltaTime = 1f / 30f)
		{
			for (float t = 0; t < maxSeconds; t += deltaTime) {
				if (done ())
					return true;
				Frame (deltaTime);
			}
			return done ();
		}

		public static void Frame (float deltaTime = 1f / 30f)
		{
			frameCount++;
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			keysDown.Clear ();
			keysDown.UnionWith (keysPressed);
			// GetKey is true only in the frame a key goes down, unlike Unity, where it stays true
			// for as long as the key is held.
			keysHeld.Clear ();
			keysHeld.UnionWith (keysPressed);
			keysPressed.Clear ();

			List<MonoBehaviour> live = LiveBehaviours ();
			foreach (MonoBehaviour mb in live)
				if (!mb.started && Runs (mb)) {
					mb.started = true;
					CallLifecycle (mb, "Start");
				}
			// FixedUpdate runs once per frame with that frame's deltaTime, unlike Unity, which
			// runs it on a fixed timestep zero or more times per frame.
			foreach (MonoBehaviour mb in live)
				if (mb.started && Runs (mb))
					CallLifecycle (mb, "FixedUpdate");
			foreach (MonoBehaviour mb in live)
				if (mb.started && Runs (mb))
					CallLifecycle (mb, "Update");
			RunTimers ();
			// OnGUI runs once per frame and draws nothing, while Unity calls it for each GUI
			// event, often several times a frame.
			foreach (MonoBehaviour mb in LiveBehaviours ())
				if (mb.started && Runs (mb))
					CallLifecycle (mb, "OnGUI");
			guiClick = null;

			EndOfFrame ();
		}

		static bool Runs (MonoBehaviour mb)
		{
			return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> LiveBehaviours ()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour> ();
			foreach (GameObject go in objects.ToArray ())
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour && c.awoken)
							list.Add ((MonoBehaviour)c);
			return list;
		}

		static void EndOfFrame ()
		{
			while (destroyQueue.Count > 0) {
				Object[] batch = destroyQueue.ToArray ();
				destroyQueue.Clear ();
				foreach (Object o in batch) {
					if (o.destroyed)
						continue;
					if (o is GameObject)
						MarkDestroyed ((GameObject)o, true);
					else if (o is Component) {
						Component c = (Component)o;
						c.gameObject.components.Remove (c);
						DestroyComponent (c, true);
					} else
						o.destroyed = true;
				}
			}
			if (pendingScene != null) {
				string scene = pendingScene;
				pendingScene = null;
				LoadScene (scene);
			}
		}

		static void MarkDestroyed (GameObject go, bool notify)
		{
			foreach (Transform child in go.transform.children.ToArray ())
				MarkDestroyed (child.gameObject, notify);
			foreach (Component c in go.components.ToArray ())
				DestroyComponent (c, notify);
			go.destroyed = true;
			if (go.transform.parent != null)
				go.transform.parent.children.Remove (go.transform);
			objects.Remove (go);
		}

		static void DestroyComponent (Component c, bool notify)
		{
			if (notify && c.awoken && c is MonoBehaviour)
				CallLifecycle ((MonoBehaviour)c, "OnDestroy");
			c.destroyed = true;
			invokes.RemoveAll (i => i.owner == (object)c);
			routines.RemoveAll (r => r.owner == (object)c);
		}

		/// <summary>Replaces the scene at once: every root not kept by DontDestroyOnLoad goes, then the scene's builder runs.</summary>
		public static void LoadScene (string name)
		{
			foreach (GameObject go in objects.ToArray ())
				if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad)
					MarkDestroyed (go, true);
			Application.loadedLevelName = name;
			Action build;
			if (scenes.TryGetValue (name, out build))
				build ();
		}

		internal static void RequestScene (string name) { pendingScene = name; }

		// ---- lifecycle and messages ----

		static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo> ();

		internal static MethodInfo FindMethod (Type type, string name, object value)
		{
			string key = type.FullName + ":" + name + ":" + (value == null ? "-" : value.GetType ().Name);
			MethodInfo found;
			if (methodCache.TryGetValue (key, out found))
				return found;
			MethodInfo none = null;
			for (Type t = type; t != null && t != typeof (MonoBehaviour); t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (m.Name != name)
						continue;
					ParameterInfo[] ps = m.GetParameters ();
					if (ps.Length == 1 && value != null && (ps[0].ParameterType.IsInstanceOfType (value) || (value is IConvertible && ps[0].ParameterType.IsPrimitive)))
						found = found ?? m;
					else if (ps.Length == 0)
						none = none ?? m;
				}
			}
			found = found ?? none;
			methodCache[key] = found;
			return found;
		}

		internal static object ConvertArgument (object value, Type type)
		{
			return value != null && !type.IsInstanceOfType (value) ? Convert.ChangeType (value, type) : value;
		}

		internal static void Call (MonoBehaviour mb, MethodInfo m, object[] args)
		{
			object result;
			try {
				result = m.Invoke (mb, args);
			} catch (TargetInvocationException e) {
				Report (e.InnerException);
				return;
			}
			if (result is IEnumerator)
				StartCoroutine (mb, (IEnumerator)result);
		}

		static void Report (Exception e)
		{
			Errors.Add (e);
			Console.Error.WriteLine ("Script error: " + e);
		}

		static void CallLifecycle (MonoBehaviour mb, string name)
		{
			MethodInfo m = FindMethod (mb.GetType (), name, null);
			if (m != null)
				Call (mb, m, null);
		}

		/// <summary>Awake the first time a component is active, then OnEnable each time it becomes active.</summary>
		internal static void Awake (Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (!c.awoken) {
				c.awoken = true;
				if (mb != null)
					CallLifecycle (mb, "Awake");
			}
			if (mb != null && mb.enabled && !mb.destroyed)
				CallLifecycle (mb, "OnEnable");
		}

		internal static void AwakeTree (GameObject go)
		{
			if (go.isAsset || go.destroyed || !go.activeInHierarchy)
				return;
			foreach (Component c in go.components.ToArray ())
				Awake (c);
			foreach (Transform child in go.transform.children.ToArray ())
				AwakeTree (child.gameObject);
		}

		// ---- Instantiate: member-wise copies of a game object with its children and components ----

		internal static T Instantiate<T> (T original, Vector3? position, Quaternion? rotation) where T : Object
		{
			Component component = original as Component;
			GameObject source = original as GameObject ?? (component != null ? component.gameObject : null);
			if (source == null)
				return (T)original.ShallowCopy ();
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			GameObject copy = CopyTree (source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (Object o in map.Values)
				if (o is Component)
					RemapFields ((Component)o, map);
			if (position.HasValue)
				copy.transform.position = position.Value;
			if (rotation.HasValue)
				copy.transform.rotation = rotation.Value;
			AwakeTree (copy);
			return (T)map[original];
		}

		static GameObject CopyTree (GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject (source.name);
			go.SetActive (false);
			go.tag = source.tag;
			go.resourcePath = source.resourcePath;
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.SetParent (parent, false);
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components) {
				if (c is Transform || c.destroyed)
					continue;
				Component copy = (Component)c.ShallowCopy ();
				copy.gameObject = go;
				copy.awoken = copy.started = false;
				copy.OnCopied ();
				go.components.Add (copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children)
				CopyTree (child.gameObject, go.transform, map);
			// Activity is restored without waking anything: the caller wakes the whole copy at once.
			go.SetActiveQuietly (source.activeSelf);
			return go;
		}

		static readonly Dictionary<Type, List<FieldInfo>> referenceFields = new Dictionary<Type, List<FieldInfo>> ();

		static void RemapFields (Component c, Dictionary<Object, Object> map)
		{
			List<FieldInfo> fields;
			if (!referenceFields.TryGetValue (c.GetType (), out fields)) {
				fields = new List<FieldInfo> ();
				for (Type t = c.GetType (); t != typeof (Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (typeof (Object).IsAssignableFrom (f.FieldType) || (f.FieldType.IsArray && typeof (Object).IsAssignableFrom (f.FieldType.GetElementType ())))
							fields.Add (f);
				referenceFields[c.GetType ()] = fields;
			}
			foreach (FieldInfo f in fields) {
				object value = f.GetValue (c);
				Object mapped;
				if (value is Array) {
					Array array = (Array)((Array)value).Clone ();
					for (int i = 0; i < array.Length; i++)
						if (array.GetValue (i) != null && map.TryGetValue ((Object)array.GetValue (i), out mapped))
							array.SetValue (mapped, i);
					f.SetValue (c, array);
				} else if (value != null && map.TryGetValue ((Object)value, out mapped))
					f.SetValue (c, mapped);
			}
		}

		// ---- Invoke timers and coroutines, on scaled time ----

		internal static void AddInvoke (MonoBehaviour owner, string method, float time, float repeat)
		{
			invokes.Add (new Invocation { owner = owner, method = method, due = Time.time + time, repeat = repeat, frame = frameCount });
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			Routine r = new Routine { owner = owner, routine = routine };
			routines.Add (r);
			Step (r);
			return new Coroutine ();
		}

		/// <summary>Runs the routine up to its next yield: null waits a frame, WaitForSeconds that long on scaled time.</summary>
		static void Step (Routine r)
		{
			bool more;
			try {
				more = r.routine.MoveNext ();
			} catch (Exception e) {
				Report (e);
				more = false;
			}
			if (!more) {
				routines.Remove (r);
				return;
			}
			WaitForSeconds wait = r.routine.Current as WaitForSeconds;
			r.resumeFrame = frameCount + 1;
			r.resumeTime = wait != null ? Time.time + wait.seconds : 0f;
		}

		static void RunTimers ()
		{
			foreach (Invocation i in invokes.ToArray ()) {
				if (!invokes.Contains (i) || frameCount <= i.frame || Time.time < i.due)
					continue;
				if (i.repeat > 0f) {
					i.due += i.repeat;
					i.frame = frameCount;
				} else
					invokes.Remove (i);
				if (!i.owner.destroyed)
					CallLifecycle (i.owner, i.method);
			}
			foreach (Routine r in routines.ToArray ()) {
				if (!routines.Contains (r))
					continue;
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) {
					routines.Remove (r);
					continue;
				}
				if (frameCount >= r.resumeFrame && Time.time >= r.resumeTime)
					Step (r);
			}
		}
	}

	public sealed class Coroutine
	{
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1f;
	}

	public enum KeyCode { A, D, E, M, Q, S, W, X, Z, Space, Escape }

	public static class Input
	{
		public static bool GetKey (KeyCode key) { return Host.keysHeld.Contains (key); }
		public static bool GetKeyDown (KeyCode key) { return Host.keysDown.Contains (key); }
		public static Vector3 mousePosition { get { return Host.mousePosition; } }
	}

	public static class Random
	{
		static System.Random generator = new System.Random ();

		public static void InitState (int seed) { generator = new System.Random (seed); }

		public static int Range (int min, int max) { return max <= min ? min : generator.Next (min, max); }

		/// <summary>
		/// The result can equal min but never max, whereas Unity's float Random.Range can return
		/// max.
		/// </summary>
		public static float Range (float min, float max) { return min + (float)generator.NextDouble () * (max - min); }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		static T Get<T> (string key, T defaultValue)
		{
			object v;
			return values.TryGetValue (key, out v) && v is T ? (T)v : defaultValue;
		}

		public static int GetInt (string key, int defaultValue = 0) { return Get (key, defaultValue); }
		public static float GetFloat (string key, float defaultValue = 0f) { return Get (key, defaultValue); }
		public static string GetString (string key, string defaultValue = "") { return Get (key, defaultValue); }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void SetFloat (string key, float value) { values[key] = value; }
		public static void SetString (string key, string value) { values[key] = value; }
		public static void DeleteAll () { values.Clear (); }
		/// <summary>
		/// Values live only in this dictionary and Save writes nothing, unlike Unity, which stores
		/// PlayerPrefs on the device.
		/// </summary>
		public static void Save () { }
	}

	public static class Resources
	{
		/// <summary>The prefab the host registered for the path; otherwise a blank placeholder named after the file.</summary>
		public static Object Load (string path)
		{
			Object asset;
			if (loadedAssets.TryGetValue (path, out asset) && !asset.destroyed)
				return asset;
			string file = path.Substring (path.LastIndexOf ('/') + 1);
			Func<GameObject> build = Host.PrefabFor (path);
			// A path with no registered prefab still gives an asset, a 1 by 1 texture under
			// Textures/ or an empty GameObject, where Unity's Resources.Load returns null for a
			// missing path.
			if (build != null)
				asset = Host.Prefab (build);
			else if (path.StartsWith ("Textures/"))
				asset = new Texture2D (1, 1) { name = file };
			else
				asset = Host.Prefab (() => new GameObject (file));
			if (asset is GameObject)
				((GameObject)asset).resourcePath = path;
			loadedAssets[path] = asset;
			return asset;
		}

		internal static readonly Dictionary<string, Object> loadedAssets = new Dictionary<string, Object> ();
	}

	public enum SystemLanguage { Chinese, English, French, German, Italian, Japanese, Russian, Spanish, Unknown }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static SystemLanguage systemLanguage { get { return Host.systemLanguage; } }

		/// <summary>The scene is replaced at the end of the frame.</summary>
		public static void LoadLevel (string name) { Host.RequestScene (name); }
		/// <summary>
		/// Does the same as LoadLevel and returns nothing, whereas Unity's version returns an
		/// AsyncOperation and loads in the background.
		/// </summary>
		public static void LoadLevelAsync (string name) { Host.RequestScene (name); }
		/// <summary>
		/// Only records the request, while Unity closes the application.
		/// </summary>
		public static void Quit () { Host.QuitRequested = true; }
		/// <summary>
		/// Only records the URL, while Unity opens it.
		/// </summary>
		public static void OpenURL (string url) { Host.OpenedURL = url; }
	}

	/// <summary>The game's log is not shown; script exceptions are reported through Host.Errors.</summary>
	public static class Debug
	{
		public static void Log (object message) { }
		public static void LogError (object message) { }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1280 by 720 whatever the display, where Unity reports the current screen size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class GUI
	{
		/// <summary>True in the frame the host clicked the button with this caption.</summary>
		public static bool Button (Rect position, string text) { return Host.guiClick == text; }
	}
}
