// Stand-in for the Unity engine's player loop: what the host (the start and the tests) calls to run the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		private const float frameTime = 0.02f;
		internal static List<GameObject> objects = new List<GameObject>();
		private static List<KeyValuePair<double, Action>> timers = new List<KeyValuePair<double, Action>>();
		private static double gameTime;

		internal static void After(float seconds, Action action)
		{
			timers.Add(new KeyValuePair<double, Action>(gameTime + seconds, action));
		}

		/// <summary>
		/// Runs a coroutine to its next yield, and resumes it once its WaitForSeconds has passed.
		/// </summary>
		internal static void Resume(IEnumerator routine)
		{
			if (routine != null && routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				After(wait == null ? 0f : wait.seconds, () => Resume(routine));
			}
		}

		/// <summary>
		/// Unloads the scene: its objects go, and their Invoke calls and coroutines with them.
		/// </summary>
		public static void Clear()
		{
			objects.Clear();
			timers.Clear();
		}

		/// <summary>
		/// Runs frames for a span of real time, at least one; game time runs at Time.timeScale.
		/// </summary>
		public static void RunFrames(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Round(seconds / frameTime));
			for (int i = 0; i < frames; i++)
			{
				Frame();
			}
		}

		private static void Frame()
		{
			gameTime += frameTime * Time.timeScale;
			List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
			behaviours.ForEach(b => b.Call("Update"));
			int due;
			while ((due = timers.FindIndex(t => t.Key <= gameTime)) >= 0)
			{
				Action action = timers[due].Value;
				timers.RemoveAt(due);
				action();
			}
			behaviours.ForEach(b => b.Call("OnGUI"));
		}
	}
}
