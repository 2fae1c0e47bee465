// A plain stand-in for the Unity engine, which does not run here: only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class HideInInspector : Attribute { }
	public class SerializeField : Attribute { }

	public struct Vector3(float x, float y, float z)
	{
		public float x = x, y = y, z = z;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
		public override string ToString() => $"({x}, {y}, {z})";
	}

	public class WaitForSeconds(float seconds)
	{
		public float seconds = seconds;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class Camera
	{
		public static Camera main = new();
		/// <summary>
		/// Returns the point as is, unlike Unity, which maps screen pixels into world space through
		/// the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public class Object
	{
		protected static List<GameObject> scene = new();
		/// <summary>
		/// Removes the object at once, unlike Unity, which destroys it at the end of the frame.
		/// </summary>
		public static void Destroy(GameObject obj) => scene.Remove(obj);
		public static void DontDestroyOnLoad(GameObject target) { }
		public static T FindObjectOfType<T>() => scene.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
		/// <summary>
		/// Copies only the tag, unlike Unity, which also clones components, position and active
		/// state.
		/// </summary>
		public static GameObject Instantiate(GameObject original) => new GameObject { tag = original.tag };
	}

	public class GameObject : Object
	{
		public string tag;
		public Transform transform;
		internal List<Component> components = new();
		bool active = true;

		public GameObject()
		{
			scene.Add(this);
			transform = AddComponent<Transform>();
		}
		public void SetActive(bool value) => active = value;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			component.SendMessage("Awake");
			return component;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		// A destroyed object receives nothing.
		public void SendMessage(string methodName)
		{
			if (scene.Contains(gameObject))
			{
				GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Transform parent;
	}

	public class MonoBehaviour : Component
	{
		static double time;
		static List<(double due, IEnumerator routine)> waiting = new();

		// Runs the routine at once up to its first yield, as Unity does.
		public void StartCoroutine(IEnumerator routine)
		{
			waiting.Add((time, routine));
			Advance(0);
		}
		// The host's clock: resumes in time order each coroutine that falls due on the way.
		public static void Advance(float seconds)
		{
			double end = time + seconds;
			while (waiting.Count > 0 && waiting.Min(w => w.due) <= end)
			{
				var next = waiting.MinBy(w => w.due);
				waiting.Remove(next);
				time = next.due;
				if (next.routine.MoveNext())
				{
					// Handles only WaitForSeconds yields, unlike Unity, which also accepts null.
					waiting.Add((time + ((WaitForSeconds)next.routine.Current).seconds, next.routine));
				}
			}
			time = end;
		}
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
		public int buildIndex;
	}

	// With no scene files here, LoadScene only logs.
	public static class SceneManager
	{
		public static Scene GetActiveScene() => new Scene();
		public static void LoadScene(int sceneBuildIndex) => Debug.Log("Loaded scene " + sceneBuildIndex);
	}
}
