// Stand-in for the Unity engine (UnityEngine): only the members that src/ calls, run by Engine.cs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public class Transform
	{
		public Vector3 position;
	}

	public class GameObject
	{
		public string name;
		public Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// As in Unity, a behaviour's Awake runs as it is added.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			(component as MonoBehaviour)?.Call("Awake");
			return component;
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.After(time, () => Call(methodName));
		}

		public void StartCoroutine(string methodName)
		{
			Engine.Resume(Call(methodName) as System.Collections.IEnumerator);
		}

		/// <summary>
		/// Calls a message by name, private ones too; as Unity does, an exception is logged and the
		/// frame goes on.
		/// </summary>
		internal object Call(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				return method?.Invoke(this, null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("Exception in " + GetType().Name + "." + methodName + ": " + e.InnerException.Message);
				return null;
			}
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			return prefs.TryGetValue(key, out object value) && value is int ? (int)value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static string GetString(string key, string defaultValue)
		{
			return prefs.TryGetValue(key, out object value) && value is string ? (string)value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine("Debug.Log: " + message);
		}
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Console.WriteLine("Application.OpenURL: " + url);
		}
	}

	public class AudioSource : Component
	{
		public void Play()
		{
			Console.WriteLine("AudioSource.Play: " + gameObject.name);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// The build index last asked for, for the host to load; null while none is asked for.
		/// </summary>
		public static int? requestedScene;

		public static void LoadScene(int sceneBuildIndex)
		{
			Console.WriteLine("SceneManager.LoadScene: " + sceneBuildIndex);
			requestedScene = sceneBuildIndex;
		}
	}
}

namespace UnityEngine.UI
{
	// GamePlayUI imports this namespace and uses none of its types.
	public class Text
	{
	}
}
