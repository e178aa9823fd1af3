/*
 * Ends a level on success or failure. checkTotalDestroyedObject counts hits against
 * LevelsManager's limit and, on reaching it, starts levelComplete, which saves progress and shows
 * the success panel. levelFail shows the fail panel instead. Both schedule levelEndDelay three
 * seconds later, which picks an ad network and nearly freezes time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GamePlaymanager : MonoBehaviour {
    public static GamePlaymanager _instance;
	public GameObject character;
	public GameObject DeadEnemy;
	public GameObject camera;
	public GameObject minimapTarget;
	public GameObject powerUpCapsul;
	public GameObject mainGate;

    /// <summary>
    /// Set in Awake, as GamePlayUI does: every Awake runs before any Start, so LevelsManager.Start
    /// can read _instance.
    /// </summary>
    void Awake () {
	    _instance = this;
	}
	void Update () {
	   	
	}

	public void levelFail()
	{
		// The panel's active state doubles as a guard, so repeated calls schedule only one
		// levelEndDelay.
		if(GamePlayUI._instance.failPanel.activeSelf==false)
		{
			Debug.Log("fail");
			GamePlayUI._instance.failPanel.SetActive(true);
			Invoke("levelEndDelay",3f);
		}
	}
	/// <summary>
	/// Started by name through StartCoroutine, just as levelEndDelay is called by name through
	/// Invoke.
	/// </summary>
	IEnumerator levelComplete()
	{
		yield return new WaitForSeconds (2.5f);
		if(PlayerPrefs.GetInt("levelno")==1 || PlayerPrefs.GetInt("levelno")==4)
		{
		    GamePlayUI._instance.rateUsPanel.SetActive(true);
		}
		if(GamePlayUI._instance.successPanel.activeSelf==false)
		{
			Debug.Log("complete");
			GamePlayUI._instance.successPanel.SetActive(true);
			int levelno = PlayerPrefs.GetInt("levelno");
			        // Example: finishing level 3 with totallevels at 3 stores levelno 4 and raises
			        // totallevels to 4.
			        levelno++; 
			PlayerPrefs.SetInt("levelno",levelno);
			int totallevels = PlayerPrefs.GetInt("totallevels");
			if(totallevels<levelno)
			{
				totallevels = levelno;
				PlayerPrefs.SetInt("totallevels",totallevels);
			}
			Invoke("levelEndDelay",3f);
		}
	}
	void levelEndDelay()
	{
		if(GamePlayUI._instance.failPanel.activeSelf)
		{
			AdsNetwork.ShowNonIncentiveAd("admob");
		}else{
			AdsNetwork.ShowNonIncentiveAd("unity");
		}
		Time.timeScale = 0.000001f;
	}
	public void checkTotalDestroyedObject()
	{
		LevelsManager._instance.destroyObjectCounter++;
		// Uses exact equality. With a limit of 2, the second hit starts the coroutine, and later
		// hits pass the limit and never start it again.
		if(LevelsManager._instance.destroyObjectLimit==LevelsManager._instance.destroyObjectCounter)
		{
			StartCoroutine("levelComplete");
		}
	}
}
