/*
 * At Start, this component publishes its GameObject through the static ControlerScript so other
 * scripts can reach its fields, plays both animations, and disables itself. It also writes a
 * default "Language" preference from the system language if none is stored yet.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashScreenGame : MonoBehaviour
{

	public GameObject AllSplashObj;
	public GameObject CaraCyvatraObj;
	public GameObject DenteCimaObj;
	public GameObject DenteBaixoObj;
	public GameObject CyvatraLetraObj;
	public AudioClip Mastigar;

	public static GameObject ControlerScript;

	public Animation anim;
	public Animation anim2;
	// Use this for initialization

	void Start ()
	{
		ControlerScript = this.gameObject;
		anim.enabled = true;
		anim2.enabled = true;
		anim.Play ();
		anim2.Play ();
		enabled = false;

		// An unset key reads as empty, so the default is written only on first run or after the
		// key is cleared. Any stored value, even one that is neither language, is kept.
		if (PlayerPrefs.GetString ("Language") == null || PlayerPrefs.GetString ("Language") == "") {
			if (Application.systemLanguage.ToString () == "Portuguese") {
				PlayerPrefs.SetString ("Language", "Portuguese");
			} else {
				PlayerPrefs.SetString ("Language", "English");
			}	
		}


	}


}
