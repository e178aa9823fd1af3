/*
 * Configures the current level from the saved levelno. Start publishes _instance, clears the five
 * category strings, then calls loadLevel. loadLevel sets destroyObjectLimit, marks one category
 * and moves GamePlaymanager's character to that level's spawn point. This runs in Start so that
 * GamePlaymanager._instance, set in Awake, is already available.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelsManager : MonoBehaviour {
    public static LevelsManager _instance;
	public GameObject[] levels;
	public GameObject[] characterSpawnPoint;
	/// <summary>
	/// Target count compared with destroyObjectCounter, which
	/// GamePlaymanager.checkTotalDestroyedObject increments.
	/// </summary>
	public int destroyObjectLimit;
	public int destroyObjectCounter;
	private bl_MiniMapItem[] mmi;
	public string mailbox;
	public string phoneboth;
	public string tree;
	public string humen;
	public string streetlight;
    void Start () {
	    _instance = this;

	    // Each string ends up either empty or equal to its own field name, and loadLevel fills
	    // only one of them.
	    mailbox = phoneboth = tree = humen = streetlight = string.Empty;
	    loadLevel();
	}

    void loadLevel()
    {
    	// Levels 1 to 10 each use spawn point levelno - 1, so characterSpawnPoint needs ten
    	// entries, and each consecutive pair of levels shares a category. Any other value matches
    	// no case, which leaves the inspector limit in place, all strings empty and the character
    	// where it is.
    	switch(PlayerPrefs.GetInt("levelno"))
     	{
     		case 1:
		    	destroyObjectLimit = 2;
		    	mailbox = "mailbox";
		    	GamePlaymanager._instance.character.transform.position = characterSpawnPoint[0].transform.position;
		    break;
		    case 2:
		    	destroyObjectLimit = 4;
		    	mailbox = "mailbox";
		        GamePlaymanager._instance.character.transform.position = characterSpawnPoint[1].transform.position;
		    break;
		    case 3:
		    	destroyObjectLimit = 3;
		    	phoneboth = "phoneboth";
		        GamePlaymanager._instance.character.transform.position = characterSpawnPoint[2].transform.position;
		    break;
		    case 4:
		    	destroyObjectLimit = 5;
		    	phoneboth = "phoneboth";
		        GamePlaymanager._instance.character.transform.position = characterSpawnPoint[3].transform.position;
		    break;
		    // Example: level 5 gives a limit of 4, sets tree to "tree", and uses spawn point index
		    // 4.
		    case 5:
		    	destroyObjectLimit = 4;
		    	tree = "tree";
		        GamePlaymanager._instance.character.transform.position = characterSpawnPoint[4].transform.position;
		    break;
		    case 6:
		    	destroyObjectLimit = 6;
		    	tree = "tree";
		        GamePlaymanager._instance.character.transform.position = characterSpawnPoint[5].transform.position;
		    break;
		    case 7:
		    	destroyObjectLimit = 2;
		    	humen = "humen";
		        GamePlaymanager._instance.character.transform.position = characterSpawnPoint[6].transform.position;
		    break;
		    case 8:
		    	destroyObjectLimit = 4;
		    	humen = "humen";
		        GamePlaymanager._instance.character.transform.position = characterSpawnPoint[7].transform.position;
		    break;
		    case 9:
		    	destroyObjectLimit = 5;
		    	streetlight = "streetlight";
		        GamePlaymanager._instance.character.transform.position = characterSpawnPoint[8].transform.position;
		    break;
		    case 10:
		    	destroyObjectLimit = 10;
		    	streetlight = "streetlight";
		        GamePlaymanager._instance.character.transform.position = characterSpawnPoint[9].transform.position;
		    break;
     	}
    }
}
