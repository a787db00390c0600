// Stand-in for the Unity engine: only the members the scripts call, and a frame loop that the host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement { }
namespace UnityStandardAssets.Vehicles.Car { }

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal static List<GameObject> scene = new List<GameObject>();

		/// <summary>
		/// Destroy here removes the object from the scene at once and takes only a GameObject,
		/// unlike Unity, which also destroys components and defers destruction until after the
		/// current Update loop.
		/// </summary>
		public static void Destroy(Object o)
		{
			var g = (GameObject)o;
			g.destroyed = true;
			scene.Remove(g);
		}

		public static void DontDestroyOnLoad(Object o)
		{
			((Component)o).gameObject.kept = true;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			return scene.Where(g => g.activeSelf).SelectMany(g => g.components.Prepend<Object>(g)).Where(type.IsInstanceOfType).ToArray();
		}
	}

	public class GameObject : Object
	{
		public bool activeSelf = true;
		public Transform transform = new Transform();
		internal bool destroyed, kept;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (var c in components.ToArray())
			{
				if (destroyed)
					return;
				var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Transform
	{
		public float x, y, z;

		public void Rotate(float x, float y, float z)
		{
			this.x += x;
			this.y += y;
			this.z += z;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		static List<(MonoBehaviour owner, IEnumerator routine, float wake)> routines = new List<(MonoBehaviour, IEnumerator, float)>();

		public static void print(object message)
		{
			Console.Error.WriteLine(message);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((this, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		internal static void RunCoroutines()
		{
			var waiting = routines;
			routines = new List<(MonoBehaviour, IEnumerator, float)>();
			foreach (var r in waiting)
			{
				if (r.owner.gameObject.destroyed)
					continue;
				if (Time.time >= r.wake)
					r.owner.StartCoroutine(r.routine);
				else
					routines.Add(r);
			}
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play()
		{
			PlayOneShot(clip);
		}

		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public class Collider : Component { }

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		internal static KeyCode pressed;

		public static bool GetKey(KeyCode key)
		{
			return pressed == key;
		}

		/// <summary>
		/// GetKeyUp here is true in the frame the key is pressed, like GetKey, unlike Unity, where
		/// it is true only in the frame of release.
		/// </summary>
		public static bool GetKeyUp(KeyCode key)
		{
			return pressed == key;
		}
	}

	public static class Time
	{
		public static float timeScale = 1, time;
	}

	/// <summary>
	/// Values stay in memory only, unlike Unity, which keeps PlayerPrefs between runs.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return values.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public static class Application
	{
		public static Action<int> sceneBuilder;
		public static int loadedLevel;
		public static bool quitting;
		static int pending = -1;

		public static void LoadLevel(int index)
		{
			pending = index;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("url: " + url);
		}

		public static void Quit()
		{
			quitting = true;
		}

		public static void Frame(KeyCode key = KeyCode.None)
		{
			Input.pressed = key;
			foreach (GameObject g in Object.FindObjectsOfType(typeof(GameObject)))
				g.SendMessage("Update");
			Input.pressed = KeyCode.None;
			Time.time += Time.timeScale / 32;
			MonoBehaviour.RunCoroutines();
			if (pending < 0)
				return;
			foreach (var g in Object.scene.ToArray())
				if (!g.kept)
					Object.Destroy(g);
			int first = Object.scene.Count;
			loadedLevel = pending;
			pending = -1;
			sceneBuilder(loadedLevel);
			var built = Object.scene.GetRange(first, Object.scene.Count - first);
			foreach (var g in built)
				g.SendMessage("Awake");
			foreach (var g in built)
				g.SendMessage("Start");
		}
	}
}
