using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The gameplay scene (build index 1), wired as its inspector wires it; the start and the tests
/// load it. Unity gives the Start calls of a scene no order: LevelsManager comes first here.
/// </summary>
public class GameplayScene
{
	public UserPreferences userPreferences;
	public AdsNetwork adsNetwork;
	public SoundManager soundManager;
	public LevelsManager levelsManager;
	public GamePlaymanager gamePlaymanager;
	public GamePlayUI gamePlayUI;

	/// <summary>
	/// Unloads the scene that was there, builds this one and runs its first frame.
	/// </summary>
	public static GameplayScene Load()
	{
		Engine.Clear();
		GameplayScene scene = new GameplayScene();
		scene.userPreferences = new GameObject("UserPreferences").AddComponent<UserPreferences>();
		scene.adsNetwork = new GameObject("AdsNetwork").AddComponent<AdsNetwork>();
		scene.soundManager = new GameObject("SoundManager").AddComponent<SoundManager>();
		scene.soundManager.genralButtonSound = scene.soundManager.gameObject.AddComponent<AudioSource>();
		scene.levelsManager = new GameObject("LevelsManager").AddComponent<LevelsManager>();
		scene.levelsManager.characterSpawnPoint = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			scene.levelsManager.characterSpawnPoint[i] = new GameObject("characterSpawnPoint" + i);
			scene.levelsManager.characterSpawnPoint[i].transform.position = new Vector3(10 * (i + 1), 0, 0);
		}
		scene.gamePlaymanager = new GameObject("GamePlaymanager").AddComponent<GamePlaymanager>();
		scene.gamePlaymanager.character = new GameObject("character");
		scene.gamePlayUI = new GameObject("GamePlayUI").AddComponent<GamePlayUI>();
		foreach (FieldInfo panel in Panels())
		{
			GameObject panelObject = new GameObject(panel.Name);
			panelObject.SetActive(panel.Name == "objectivPanel");
			panel.SetValue(scene.gamePlayUI, panelObject);
		}
		Engine.RunFrames(0);
		return scene;
	}

	private static FieldInfo[] Panels()
	{
		return typeof(GamePlayUI).GetFields().Where(f => f.FieldType == typeof(GameObject)).ToArray();
	}

	/// <summary>
	/// The scene's component of that class name, or null.
	/// </summary>
	public MonoBehaviour Find(string name)
	{
		return GetType().GetFields().Select(f => f.GetValue(this)).OfType<MonoBehaviour>().FirstOrDefault(c => c.GetType().Name == name);
	}

	public string State()
	{
		string[] kinds = { levelsManager.mailbox, levelsManager.phoneboth, levelsManager.tree, levelsManager.humen, levelsManager.streetlight };
		return "panels: " + string.Join(" ", Panels().Where(p => ((GameObject)p.GetValue(gamePlayUI)).activeSelf).Select(p => p.Name))
			+ " | timeScale " + Time.timeScale
			+ " | levelno " + PlayerPrefs.GetInt("levelno")
			+ " | totallevels " + PlayerPrefs.GetInt("totallevels")
			+ " | levelselection " + PlayerPrefs.GetInt("levelselection")
			+ " | destroyed " + levelsManager.destroyObjectCounter + " of " + levelsManager.destroyObjectLimit
			+ " | kind " + string.Join(" ", kinds.Where(k => !string.IsNullOrEmpty(k)))
			+ " | character " + gamePlaymanager.character.transform.position;
	}
}
