// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI): a plain copy of only the members
// that the scripts call, so that they build and run without the engine. The host's part (loading
// scenes, sending Awake, Start, Update, touches and triggers) is played by example/Program.cs.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only a null reference gives false here, unlike Unity, where a destroyed object also
		/// gives false.
		/// </summary>
		public static implicit operator bool (Object o)
		{
			return o != null;
		}
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component> ();
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
		}

		/// <summary>
		/// Sends no Awake or OnEnable, unlike Unity, which calls them at once on an active object;
		/// Scenes.Start sends them instead.
		/// </summary>
		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}

		public void SetActive (bool value)
		{
			if (value != activeSelf) {
				activeSelf = value;
				SendMessage (value ? "OnEnable" : "OnDisable");
			}
		}

		/// <summary>
		/// A message that no component answers is dropped silently, unlike Unity, which by default
		/// logs an error.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component component in components.ToArray ()) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke (component, method.GetParameters ().Length == 0 ? null : new [] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		public Vector3 localEulerAngles;
		public Vector3 localScale = new Vector3 (1, 1, 1);
	}

	public class RectTransform : Transform
	{
	}

	public class Camera : Behaviour
	{
	}

	public class Collider : Component
	{
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class MeshRenderer : Component
	{
		public Material material;
	}

	public class Material : Object
	{
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			System.Console.WriteLine (message);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			int value;
			return values.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		// Kept in memory for the run: there is nothing to write.
		public static void Save ()
		{
		}
	}

	public static class Application
	{
		public static int loadedLevel;

		// Records the scene asked for; the host builds it.
		public static void LoadLevel (int index)
		{
			loadedLevel = index;
		}
	}
}

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour
	{
	}

	public class Image : MonoBehaviour
	{
		/// <summary>
		/// This is a separate transform not attached to the object, unlike Unity, where it is the
		/// object's own RectTransform.
		/// </summary>
		public readonly RectTransform rectTransform = new RectTransform ();
	}

	public class Text : MonoBehaviour
	{
		public string text;
		public readonly RectTransform rectTransform = new RectTransform ();
	}
}
