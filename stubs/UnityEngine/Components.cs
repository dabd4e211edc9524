// Stand-in for the game engine's UnityEngine API: the components and assets this game calls,
// holding the state the game reads back. No rendering, physics or audio output.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		internal string stateName;

		public float normalizedTime { get; internal set; }

		public bool IsName (string name) { return name != null && name == stateName; }
	}

	/// <summary>The current state is the most recently set bool that is still on; its normalized time grows one per second.</summary>
	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		Dictionary<string, float> floats = new Dictionary<string, float> ();
		List<string> setOrder = new List<string> ();
		string state;
		float stateStart;

		internal override void OnCopied ()
		{
			bools = new Dictionary<string, bool> (bools);
			floats = new Dictionary<string, float> (floats);
			setOrder = new List<string> (setOrder);
		}

		public void SetBool (string name, bool value)
		{
			if (string.IsNullOrEmpty (name))
				return;
			if (value && !GetBool (name))
				setOrder.Add (name);
			else if (!value)
				setOrder.Remove (name);
			bools[name] = value;
		}

		public bool GetBool (string name)
		{
			bool v;
			return name != null && bools.TryGetValue (name, out v) && v;
		}

		public void SetFloat (string name, float value) { floats[name] = value; }

		public float GetFloat (string name)
		{
			float v;
			return floats.TryGetValue (name, out v) ? v : 0f;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex)
		{
			// layerIndex is ignored, so every layer reports the same state, whereas Unity's
			// Animator answers for each layer.
			string now = setOrder.Count > 0 ? setOrder[setOrder.Count - 1] : null;
			if (now != state) {
				state = now;
				stateStart = Time.time;
			}
			return new AnimatorStateInfo { stateName = state, normalizedTime = Time.time - stateStart };
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class CharacterController : Collider
	{
		public Vector3 velocity { get; private set; }

		public void Move (Vector3 motion)
		{
			// Moves by the full motion with no collision, unlike Unity's CharacterController.Move,
			// which stops at colliders and returns CollisionFlags.
			transform.position = transform.position + motion;
			velocity = Time.deltaTime > 0f ? motion / Time.deltaTime : Vector3.zero;
		}
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		readonly Color[] pixels;

		public Texture2D (int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		int Index (int x, int y)
		{
			x = x < 0 ? 0 : x >= width ? width - 1 : x;
			y = y < 0 ? 0 : y >= height ? height - 1 : y;
			return y * width + x;
		}

		public void SetPixel (int x, int y, Color color) { pixels[Index (x, y)] = color; }
		public Color GetPixel (int x, int y) { return pixels[Index (x, y)]; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color> ();

		public Texture mainTexture;

		public Color color { get { return GetColor ("_Color"); } set { SetColor ("_Color", value); } }

		public void SetColor (string name, Color value) { colors[name] = value; }

		public Color GetColor (string name)
		{
			Color c;
			return colors.TryGetValue (name, out c) ? c : Color.white;
		}
	}

	public class Renderer : Component
	{
		public Material[] materials = new Material[0];
		public int sortingOrder;

		public Material material
		{
			// Returns the shared material itself, whereas Unity's Renderer.material gives the
			// renderer its own copy on first access.
			get { return materials.Length > 0 ? materials[0] : null; }
			set
			{
				if (materials.Length == 0)
					materials = new Material[1];
				materials[0] = value;
			}
		}
	}

	public class MeshRenderer : Renderer { }

	public class TextMesh : Component
	{
		public string text;
		public Color color = Color.white;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
		/// <summary>
		/// Plays nothing and leaves isPlaying unchanged, while Unity plays the clip once on this
		/// source.
		/// </summary>
		public void PlayOneShot (AudioClip clip) { }
	}

	public class Animation : Behaviour
	{
		/// <summary>
		/// Both do nothing here, unlike Unity's Animation.
		/// </summary>
		public void Blend (string animation, float targetWeight, float fadeLength) { }
		public void Stop () { }
	}

	public class ParticleSystem : Component { }

	/// <summary>The device: a phone with no other apps installed.</summary>
	public class AndroidJavaObject
	{
		readonly string className;
		readonly List<AndroidJavaObject> items = new List<AndroidJavaObject> ();

		public AndroidJavaObject (string className) { this.className = className; }

		public T Call<T> (string methodName, params object[] args)
		{
			object result = null;
			if (methodName == "getPackageManager")
				result = new AndroidJavaObject ("android.content.pm.PackageManager");
			else if (methodName == "getInstalledPackages")
				result = new AndroidJavaObject ("java.util.List");
			else if (methodName == "size")
				result = items.Count;
			else if (methodName == "get")
				result = items[(int)args[0]];
			return (T)result;
		}

		public T Get<T> (string fieldName) { return default (T); }

		public T GetStatic<T> (string fieldName)
		{
			return (T)(object)new AndroidJavaObject ("android.app.Activity");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className) { }
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour { }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}
