/*
 * Chooses at start which time-out panel shows. On Level Menu it opens the shadow and big menu and
 * hides itself; elsewhere, with game time left, only the object named OUT stays, and OUT is shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MiniTimeOut : MonoBehaviour {

    public GameObject Shadow, MenuGrande, OUT;

	void Start () {
		if (SceneManager.GetActiveScene ().name == "Level Menu") {
			Shadow.SetActive(true);
			MenuGrande.SetActive (true);
			this.gameObject.SetActive (false);
		} else if (HUDManager.GameTime > 0) {
			if (this.name != "OUT") {
				this.gameObject.SetActive (false);
			}
			OUT.SetActive (true);
		}
	}
	
	public void UnlockShadow () {

		Shadow.SetActive(true);
	
	}

	public void UnlockMenuGrande () {

		MenuGrande.SetActive (true);
		this.gameObject.SetActive (false);
	}
}
