/*
 * Loads the Level Menu scene when AnimationEnd is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MiniVanish : MonoBehaviour {

	public void AnimationEnd () {

		SceneManager.LoadScene("Level Menu");

	}
}
