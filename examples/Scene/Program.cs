using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: does the engine's part for the gameplay scene, and passes typed commands on to its
/// components as buttons and the game's other scripts would.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		int levelno;
		if (args.Length != 1 || !int.TryParse(args[0], out levelno))
		{
			Console.WriteLine("usage: dotnet run --project examples/Scene -- <levelno>");
			return;
		}
		// What the main menu's level selection does; the menu is not in this code.
		PlayerPrefs.SetInt("levelno", levelno);
		AdsNetwork.IncentiveAdReward += () => Console.WriteLine("reward granted");
		GameplayScene scene = GameplayScene.Load();
		Console.WriteLine(scene.State());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Run(scene, line);
			if (SceneManager.requestedScene == 0)
			{
				Console.WriteLine("scene 0, the main menu, is not in this code: the run ends");
				return;
			}
			if (SceneManager.requestedScene == 1)
			{
				SceneManager.requestedScene = null;
				scene = GameplayScene.Load();
			}
			Console.WriteLine(scene.State());
		}
	}

	/// <summary>
	/// "wait seconds", or "Component.method [argument]".
	/// </summary>
	private static void Run(GameplayScene scene, string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float seconds;
		if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
		{
			Engine.RunFrames(seconds);
			return;
		}
		string[] names = words.Length == 1 || words.Length == 2 ? words[0].Split('.') : new string[0];
		if (names.Length != 2)
		{
			Console.WriteLine("cannot read: " + line);
			return;
		}
		MonoBehaviour component = scene.Find(names[0]);
		MethodInfo method = component?.GetType().GetMethod(names[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
		object[] arguments = words.Skip(1).ToArray<object>();
		if (method == null || method.GetParameters().Length != arguments.Length)
		{
			Console.WriteLine("no component " + names[0] + " with a public method " + names[1] + " taking " + arguments.Length + " argument(s)");
			return;
		}
		try
		{
			method.Invoke(method.IsStatic ? null : component, arguments);
		}
		catch (TargetInvocationException e)
		{
			Console.WriteLine("Exception in " + line + ": " + e.InnerException.Message);
		}
	}
}
