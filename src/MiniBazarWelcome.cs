/*
 * Before any level is passed, turns off the blacksmith and salesman buttons and their animations
 * and enables the welcome animation; EndOfWelcome then loads the game scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MiniBazarWelcome : MonoBehaviour {

	public BoxCollider2D BlackSmithButton;
	public Animation BlackSmithAnim;
	public BoxCollider2D SalesManButton;
	public Animation SalesManAnim;

	public Animation anim;
		
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt ("CurrentLevelToPass", 0) == 0){
			BlackSmithButton.enabled = false;
			BlackSmithAnim.enabled = false;
			SalesManButton.enabled = false;
			SalesManAnim.enabled = false;
			anim.enabled = true;
		}

	}

	public void EndOfWelcome(){
		SceneManager.LoadScene("Whack The Mole");
	}
}
