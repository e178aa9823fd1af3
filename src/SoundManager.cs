using UnityEngine;

/// <summary>
/// Plays the UI sounds; every GamePlayUI button reaches it through instance.
/// </summary>
public class SoundManager : MonoBehaviour {
	public static SoundManager instance;
	public AudioSource genralButtonSound;
	void Awake () {
	    instance = this;
	}
	public void playGenralButtonSound()
	{
		genralButtonSound.Play();
	}
}
