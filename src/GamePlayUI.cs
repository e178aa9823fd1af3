/*
 * Runs the in-level UI buttons. Each public method first plays the general button sound when a
 * SoundManager instance exists. It then does one of these: shows or hides a panel, changes
 * Time.timeScale, loads scene 0 or 1, shows an ad, or opens a store page. GamePlaymanager reaches
 * this class through _instance and reads the active state of failPanel and successPanel to decide
 * what to show. Every method that leaves the level first sets Time.timeScale back to 1, because
 * that value is global and carries into the loaded scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class GamePlayUI : MonoBehaviour {
   /// <summary>
   /// Static handle set in Awake. If several instances exist, the last one to wake is the one other
   /// classes reach.
   /// </summary>
   public static GamePlayUI _instance;
	public GameObject pauseBtn;
	public GameObject timer;
	public GameObject successPanel;
	public GameObject failPanel;
	public GameObject timesUpPanel;
	public GameObject pausePanel;
	public GameObject playercarPanel;
	public GameObject playerCharacterPanel;
	public GameObject objectivPanel;
	public GameObject rateUsPanel;
	/// <summary>
	/// Assigned in Awake so GamePlaymanager can reach _instance from any Start or later call.
	/// </summary>
	void Awake () {
	    _instance = this;
	}
	void Update () {
	   	
	}
	public void pause()
	{
		// Skipped when no SoundManager instance exists, so the button still works. Every handler
		// below starts with this same check.
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
		// Uses a tiny positive scale rather than zero. This slows scaled-time movement, timers and
		// coroutine waits to a near stop until something sets the scale back to 1.
		Time.timeScale = 0.000001f;
		pausePanel.SetActive(true);
	}
	public void resume()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
		// Restores normal speed. Of the handlers that stay in the scene, only this one undoes
		// pause's time scale.
		Time.timeScale = 1f;
		pausePanel.SetActive(false);
	}
	public void pauseRestart()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
		// Resets time before the ad and the reload, so the reloaded level does not start
		// near-frozen from pause.
		Time.timeScale = 1f;
		AdsNetwork.ShowNonIncentiveAd("admob");
		SceneManager.LoadScene(1);
	}
	public void pauseMainMenu()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
		// Unlike pauseRestart, this requests the ad before resetting time, and it names the
		// "unity" network instead of "admob".
		AdsNetwork.ShowNonIncentiveAd("unity");
		Time.timeScale = 1f;
		SceneManager.LoadScene(0);
	}
	public void levelEndMainMenu()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
		Time.timeScale = 1f;
		SceneManager.LoadScene(0);
	}
	public void levelCompRestart()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
		Time.timeScale = 1f;
		// levelComplete has already raised levelno by one, so stepping it back replays the level
		// just won. Example: finishing level 3 stores 4, and this stores 3 again before scene 1
		// reloads.
		int levelno = PlayerPrefs.GetInt("levelno");
		  levelno--;
		PlayerPrefs.SetInt("levelno",levelno);
		SceneManager.LoadScene(1);
	}
	public void levelFailRestart()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
		Time.timeScale = 1f;
		// No level number change is needed here, because a failed level never incremented levelno.
		// Reloading scene 1 replays the same level.
		SceneManager.LoadScene(1);
	}
	public void next()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
		Time.timeScale = 1f;
		// Stores levelselection as 1 before returning to scene 0. levelno already points at the
		// next level, set by levelComplete.
		PlayerPrefs.SetInt("levelselection",1);
		SceneManager.LoadScene(0);
	}
	public void skipObjective()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
		// Swaps the objective panel for the timer.
		objectivPanel.SetActive(false);
		timer.SetActive(true);
	}
	public void rateUS()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
		// Opens the address held in UserPreferences.rateUsLink, then hides the panel. no() hides
		// the panel without opening anything.
		Application.OpenURL(UserPreferences.rateUsLink);
		rateUsPanel.SetActive(false);
	}
	public void no()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
		rateUsPanel.SetActive(false);
	}
	//--------------- Cross Promotion ---------
	public void promotionImpossibleTracks()
	{
		// Each promotion handler, in the plain, s_ and W_ groups alike, plays the button sound and
		// opens one fixed store page. The three groups point at different page sets, so adding or
		// changing a button means editing the literal address in its own method.
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
	     Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.a.tracks");
	}
	public void promotionUSTruck()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
	     Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.a.truck");
	}
	public void promotionPoliceHorse()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
	     Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.a.horse");
	}
	public void promotionCoastGuardBeachRescue()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
	     Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.a.rescue");	}
	public void promotionWaterSurfer()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
	     Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.a.surfer");
	}
	public void promotionMonsterHero()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
	     Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.a.monster");
	}
	public void promotionSuperSpider()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
	     Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.a.spider");
	}

	/// <summary>
	/// s_ handlers follow the same shape as the ones above, each opening a page from a second set
	/// of store addresses.
	/// </summary>
	public void s_promotionImpossibleTracks()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
	     Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.b.tracks");
	}

	public void s_promotionUSTruck()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
	     Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.b.truck");
	}

	public void s_promotionCoastGuardBeachRescue()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.b.rescue");
	}
	public void s_promotionBottleShooter()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.b.shooter");
	}

	public void s_promotionMonsterHero()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.b.monster");
	}

	public void s_promotionZombieKiller()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.b.zombie");
	}

	public void s_promotionTaxi()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.b.taxi");
	}

	public void s_promotionNinja()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.b.ninja");
	}

	public void s_promotionGrandGangster()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.b.gangster");
	}






	/// <summary>
	/// W_ handlers follow the same pattern with a third set of store addresses.
	/// </summary>
	public void W_promotionImpossibleTracks()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
	     Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.c.tracks");
	}
	public void W_promotionPoliceHorse()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
	     Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.c.horse");
	}
	public void W_promotionCoastGuardBeachRescue()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
	     Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.c.rescue");	
	}
	public void W_promotionBottleShooter()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
	     Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.c.shooter");
	}
	public void W_promotionSuperHero()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
	     Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.c.superhero");
	}
	public void W_promotionMonsterHero()
	{
		if(SoundManager.instance!=null)
	    {
	      SoundManager.instance.playGenralButtonSound();
	    }
	     Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promo.c.monster");
	}
}
