// Stand-in for the game engine's UnityEngine API: the object model (objects, game objects,
// components, scripts and transforms) with just the members this game calls. No rendering,
// physics or audio output; the frame loop that drives scripts is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = string.Empty;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull (Object o) { return ReferenceEquals (o, null) || o.destroyed; }

		public static implicit operator bool (Object o) { return !IsNull (o); }
		public static bool operator == (Object a, Object b)
		{
			bool an = IsNull (a), bn = IsNull (b);
			return an || bn ? an && bn : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return ReferenceEquals (this, o); }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return name; }

		internal Object ShallowCopy () { return (Object)MemberwiseClone (); }

		public static T Instantiate<T> (T original) where T : Object
		{
			return Host.Instantiate (original, null, null);
		}

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return Host.Instantiate (original, position, rotation);
		}

		public static void Destroy (Object obj)
		{
			if (!IsNull (obj))
				Host.destroyQueue.Add (obj);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.keepOnLoad = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool isAsset, keepOnLoad;
		internal string resourcePath;
		bool active = true;
		readonly Transform ownTransform;

		public string tag = "Untagged";

		public GameObject () : this ("New Game Object") { }

		public GameObject (string name)
		{
			this.name = name;
			isAsset = Host.buildingAssets > 0;
			ownTransform = new Transform ();
			ownTransform.gameObject = this;
			components.Add (ownTransform);
			if (!isAsset)
				Host.objects.Add (this);
		}

		public Transform transform { get { return ownTransform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && (ownTransform.parent == null || ownTransform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			if (active == value)
				return;
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Host.AwakeTree (this);
		}

		internal void SetActiveQuietly (bool value) { active = value; }

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			if (!isAsset && activeInHierarchy)
				Host.Awake (c);
			return c;
		}

		public T GetComponent<T> ()
		{
			foreach (Component c in components)
				if (c is T && !c.destroyed)
					return (T)(object)c;
			return default (T);
		}

		public void SendMessage (string methodName)
		{
			SendMessage (methodName, null);
		}

		/// <summary>
		/// This stub skips a missing receiver silently, unlike Unity, whose default option logs an
		/// error when no component has the method.
		/// </summary>
		public void SendMessage (string methodName, object value)
		{
			if (!activeInHierarchy)
				return;
			foreach (Component c in components.ToArray ()) {
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null)
					continue;
				MethodInfo m = Host.FindMethod (mb.GetType (), methodName, value);
				if (m == null)
					continue;
				object[] args = m.GetParameters ().Length == 0 ? null : new object[] { Host.ConvertArgument (value, m.GetParameters ()[0].ParameterType) };
				Host.Call (mb, m, args);
			}
		}

		/// <summary>
		/// This stub compares the whole string with the object's name, unlike Unity, which also
		/// resolves a hierarchy path written with '/'.
		/// </summary>
		public static GameObject Find (string name)
		{
			foreach (GameObject go in Host.objects)
				if (go.name == name && !go.destroyed && go.activeInHierarchy)
					return go;
			return null;
		}

		/// <summary>
		/// In this stub a tag that is not defined gives null, unlike Unity, which throws for a tag
		/// missing from the project's tag list.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag)
		{
			foreach (GameObject go in Host.objects)
				if (go.tag == tag && !go.destroyed && go.activeInHierarchy)
					return go;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		internal bool awoken, started;

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public void SendMessage (string methodName) { gameObject.SendMessage (methodName); }
		public void SendMessage (string methodName, object value) { gameObject.SendMessage (methodName, value); }

		/// <summary>Called on a member-wise copy made by Instantiate, to copy state that must not be shared.</summary>
		internal virtual void OnCopied () { }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// In this stub enabled is a plain field, so setting it calls nothing, unlike Unity's
		/// property, which runs OnEnable or OnDisable.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print (object message) { Debug.Log (message); }

		public void Invoke (string methodName, float time) { Host.AddInvoke (this, methodName, time, -1f); }
		public void InvokeRepeating (string methodName, float time, float repeatRate) { Host.AddInvoke (this, methodName, time, repeatRate); }
		public void CancelInvoke () { Host.invokes.RemoveAll (i => i.owner == (object)this); }
		public void CancelInvoke (string methodName) { Host.invokes.RemoveAll (i => i.owner == (object)this && i.method == methodName); }

		public Coroutine StartCoroutine (IEnumerator routine) { return Host.StartCoroutine (this, routine); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * Vector3.Scale (parentTransform.lossyScale, localPosition); }
			set { localPosition = parentTransform == null ? value : Unscale (Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position), parentTransform.lossyScale); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale (parentTransform.lossyScale, localScale); } }

		static Vector3 Unscale (Vector3 v, Vector3 s)
		{
			return new Vector3 (s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
		}

		public Transform parent { get { return parentTransform; } set { SetParent (value); } }

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index) { return children[index]; }

		public void SetParent (Transform newParent) { SetParent (newParent, true); }

		public void SetParent (Transform newParent, bool worldPositionStays)
		{
			Vector3 pos = position;
			Quaternion rot = rotation;
			if (parentTransform != null)
				parentTransform.children.Remove (this);
			parentTransform = newParent;
			if (newParent != null)
				newParent.children.Add (this);
			if (worldPositionStays) {
				position = pos;
				rotation = rot;
			}
		}

		public Transform Find (string path)
		{
			Transform t = this;
			foreach (string part in path.Split ('/')) {
				Transform found = null;
				foreach (Transform c in t.children)
					if (c.gameObject.name == part && !c.destroyed) {
						found = c;
						break;
					}
				if (found == null)
					return null;
				t = found;
			}
			return t;
		}

		public Vector3 TransformDirection (Vector3 direction) { return rotation * direction; }
	}
}
