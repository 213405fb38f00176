/*
 * StartJump reaches the splash controller only through SplashScreenGame.ControlerScript, so that
 * Start must have run first or the call fails. StartJump then enables and plays the animations of
 * the four referenced parts and plays the Mastigar clip on this object's AudioSource. PassarDeMenu
 * picks the next scene from a stored progress value.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WelvobexStart : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		 
	}

	public void StartJump()
	{
		SplashScreenGame.ControlerScript.GetComponent<SplashScreenGame>().CaraCyvatraObj.GetComponent <Animation>().enabled = true;
		SplashScreenGame.ControlerScript.GetComponent<SplashScreenGame>().DenteCimaObj.GetComponent <Animation>().enabled = true;
		SplashScreenGame.ControlerScript.GetComponent<SplashScreenGame>().DenteBaixoObj.GetComponent <Animation>().enabled = true;
		SplashScreenGame.ControlerScript.GetComponent<SplashScreenGame>().CyvatraLetraObj.GetComponent <Animation>().enabled = true;

		SplashScreenGame.ControlerScript.GetComponent<SplashScreenGame>().CaraCyvatraObj.GetComponent <Animation>().Play();
		SplashScreenGame.ControlerScript.GetComponent<SplashScreenGame>().DenteCimaObj.GetComponent <Animation>().Play();
		SplashScreenGame.ControlerScript.GetComponent<SplashScreenGame>().DenteBaixoObj.GetComponent <Animation>().Play();
		SplashScreenGame.ControlerScript.GetComponent<SplashScreenGame>().CyvatraLetraObj.GetComponent <Animation>().Play();

		// The default of 1 means the sound plays when "SoundOn" was never saved. Any stored value
		// other than 1 mutes it.
		if (PlayerPrefs.GetInt ("SoundOn", 1) == 1) {
			gameObject.GetComponent<AudioSource> ().PlayOneShot (SplashScreenGame.ControlerScript.GetComponent<SplashScreenGame> ().Mastigar);
		}
	}

	public void PassarDeMenu()
	{
		// A missing key reads as 0, so a fresh install loads "Bazar". Any nonzero value, including
		// a negative one, loads "Level Menu".
		if (PlayerPrefs.GetInt ("CurrentLevelToPass") == 0) {
			SceneManager.LoadScene ("Bazar");
		} else {
			SceneManager.LoadScene ("Level Menu");
		}
	}
}
