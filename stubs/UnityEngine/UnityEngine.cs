// Stands in for the Unity engine, which can't run here: only the members the scripts call,
// plus the engine's frame (Start, Update, 2D triggers, scene loads) that example/ drives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		const BindingFlags Public = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Any = Public | BindingFlags.NonPublic;
		internal static List<GameObject> objects = new();
		internal static KeyCode? key;
		static HashSet<MonoBehaviour> started = new();
		static HashSet<(Collider2D, Collider2D)> touching = new();
		static Action<string> build;

		public static void Play(Action<string> builder, params string[] scenes)
		{
			build = builder;
			SceneManager.scenes = scenes;
			Time.timeScale = 1f;
			SceneManager.LoadScene(0);
			Load();
		}

		public static void Frame(KeyCode? pressed, float seconds)
		{
			key = pressed;
			Time.deltaTime = seconds * Time.timeScale;
			Send(objects, "Update", Any);
			var colliders = objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<Collider2D>()).ToList();
			foreach (var a in colliders)
				foreach (var b in colliders)
				{
					Vector3 p = a.transform.position, q = b.transform.position;
					var overlap = a != b && Math.Abs(p.x - q.x) < 1 && Math.Abs(p.y - q.y) < 1;
					if (overlap ? touching.Add((a, b)) : touching.Remove((a, b)))
						Send(new[] { a.gameObject }, overlap ? "OnTriggerEnter2D" : "OnTriggerExit2D", Any, b);
				}
			key = null;
			Load();
		}

		public static bool Click(string button)
		{
			return Send(objects, button, Public);
		}

		static void Load()
		{
			if (SceneManager.pending is not int index)
				return;
			SceneManager.pending = null;
			objects.Clear();
			started.Clear();
			touching.Clear();
			SceneManager.active = new Scene { name = SceneManager.scenes[index], buildIndex = index };
			build(SceneManager.active.name);
		}

		static bool Send(IEnumerable<GameObject> to, string message, BindingFlags access, params object[] args)
		{
			var any = false;
			foreach (var s in to.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList())
				if (s.enabled && s.GetType().GetMethod(message, access) is MethodInfo method)
				{
					// Start runs only just before a script's first message, whether that is
					// Update, a trigger or a click. Unity instead calls Start before the first
					// Update of every enabled script.
					if (started.Add(s))
						s.GetType().GetMethod("Start", Any)?.Invoke(s, null);
					method.Invoke(s, args);
					any = true;
				}
			return any;
		}
	}

	public class GameObject
	{
		public string name, tag = "Untagged";
		public bool activeSelf = true;
		internal List<Component> components = new();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform => GetComponent<Transform>();

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();
		public void SetActive(bool value) => activeSelf = value;
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T[] GetComponents<T>() => gameObject.GetComponents<T>();
		internal Component CopyTo(GameObject o)
		{
			var c = (Component)MemberwiseClone();
			c.gameObject = o;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		public bool enabled = true;

		public static Transform Instantiate(Transform original, Vector3 position, Quaternion rotation)
		{
			var o = new GameObject(original.gameObject.name + "(Clone)") { tag = original.gameObject.tag };
			o.components = original.gameObject.components.Select(c => c.CopyTo(o)).ToList();
			o.transform.position = position;
			o.transform.rotation = rotation;
			return o.transform;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public void Translate(Vector3 v, Space relativeTo) => position = new Vector3(position.x + v.x, position.y + v.y, position.z + v.z);
	}

	public enum Space { World }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 right = new(1, 0, 0), left = new(-1, 0, 0), up = new(0, 1, 0), down = new(0, -1, 0);
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity;
		/// <summary>
		/// Euler keeps the angles as given, unlike Unity, whose eulerAngles are read back from the
		/// rotation in the range 0 to 360.
		/// </summary>
		public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
	}

	public class Collider2D : Component { }

	public class AudioClip
	{
		public string name;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public void Play() => Console.WriteLine($"{gameObject.name} plays {clip?.name}");
	}

	public static class Resources
	{
		/// <summary>
		/// A clip is returned when any file named path.* exists under Assets/Resources beside the
		/// program. Unity instead loads assets packed into the build.
		/// </summary>
		public static AudioClip Load(string path) => Directory.GetFiles(AppContext.BaseDirectory + "Assets/Resources", path + ".*").Length > 0 ? new AudioClip { name = path } : null;
	}

	public static class Random
	{
		static System.Random random = new();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public enum KeyCode { RightArrow, LeftArrow, UpArrow, DownArrow, Space, Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Engine.key == key;
	}

	public static class Time
	{
		public static float timeScale = 1f, deltaTime;
	}

	public static class Mathf
	{
		public static float Round(float f) => (float)Math.Round(f);
	}

	public static class Application
	{
		public static event Action quitting;
		/// <summary>
		/// Quit only raises quitting, while a built Unity player also closes itself.
		/// </summary>
		public static void Quit() => quitting?.Invoke();
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
		public int buildIndex;
	}

	public static class SceneManager
	{
		internal static string[] scenes = { };
		internal static int? pending;
		internal static Scene active;

		public static Scene GetActiveScene() => active;
		public static void LoadScene(string name) => LoadScene(Array.IndexOf(scenes, name));

		public static void LoadScene(int index)
		{
			if (index < 0 || index >= scenes.Length)
				Console.WriteLine($"No scene {index} in the build");
			else
				pending = index;
		}
	}
}
