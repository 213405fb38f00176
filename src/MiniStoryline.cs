/*
 * Plays a three-panel comic cutscene whose pictures, balloons and sounds depend on the static
 * PlayStoryline, which must be set before this scene starts. Start picks the sprite set for story
 * 1 or 2. Each other public method advances one step, revealing the next panel, balloon or fade,
 * or playing a sound. When Portuguese is the stored language, some texts are replaced and rescaled
 * before they are shown. AfterFade spawns a loading prefab and then loads the Level Menu scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MiniStoryline : MonoBehaviour {

	/// <summary>
	/// Any value other than 1 or 2 keeps the sprites set in the scene, plays no boss sound and
	/// shows no boss balloon.
	/// </summary>
	public static int PlayStoryline;

	public SpriteRenderer First, Second, Third;

	public Sprite Storyline1First, Storyline1Second, Storyline1Third, Storyline2First, Storyline2Second, Storyline2Third;

	public GameObject Ballon1, Ballon2_Boss1, Ballon2_Boss2, Ballon3, Fade, LoadingPrefab;

	public AudioSource CameraAudio;
	public AudioClip BossOnFire, BossSHOCKED, SHOCK, MinionMAD, MinionNormalTalk;

	void Start () {
		if (PlayStoryline == 1) {
			First.sprite = Storyline1First;
			Second.sprite = Storyline1Second;
			Third.sprite = Storyline1Third;
		} else if (PlayStoryline == 2) {
			First.sprite = Storyline2First;
			Second.sprite = Storyline2Second;
			Third.sprite = Storyline2Third;
		}

	}


	public void BossSound () {
		if (PlayStoryline == 1) {
			CameraAudio.PlayOneShot (BossOnFire);
		} else if (PlayStoryline == 2) {
			// Story 2 layers the shock effect at a fifth of full volume under the boss reaction.
			CameraAudio.PlayOneShot (SHOCK, 0.2f);
			CameraAudio.PlayOneShot (BossSHOCKED);
		}
	}


	public void AfterFirst() {
		Second.gameObject.SetActive (true);
	}

	public void MisionMADSound () {
		CameraAudio.PlayOneShot (MinionMAD);
	}

	public void SecondFirstBallon () {
		if (PlayerPrefs.GetString ("Language", "English") == "Portuguese") {
			// Text1 and Text2 get the same string and scale, so both text layers stay matched.
			Ballon1.transform.FindChild ("Text1").GetComponent<TextMesh> ().text = "O QUE FOI?";
			Ballon1.transform.FindChild ("Text2").GetComponent<TextMesh> ().text = "O QUE FOI?";
			Ballon1.transform.FindChild ("Text1").localScale = new Vector3 (0.04f, 0.04f, 1);
			Ballon1.transform.FindChild ("Text2").localScale = new Vector3 (0.04f, 0.04f, 1);
		}
		Ballon1.SetActive(true);
	}

	public void SecondLastBallon () {
		if (PlayStoryline == 1) {
			Ballon2_Boss1.SetActive (true);
		} else if (PlayStoryline == 2) {
			Ballon2_Boss2.SetActive (true);
		}
	}

	public void AfterSecond() {
		if (PlayerPrefs.GetString ("Language", "English") == "Portuguese") {
			Third.transform.FindChild ("Text1").GetComponent<TextMesh> ().text = "NOVO CHEFE?";
			Third.transform.FindChild ("Text2").GetComponent<TextMesh> ().text = "NOVO CHEFE?";
		}
		Third.gameObject.SetActive (true);
	}

	public void MinionTalkSound () {
		CameraAudio.PlayOneShot (MinionNormalTalk);
	}

	public void ThirdBallon () {
		Ballon3.SetActive (true);
	}

	public void AfterThird () {
		Fade.SetActive (true);
	}

	public void AfterFade () {
		GameObject GO = Instantiate (LoadingPrefab);
		if (PlayerPrefs.GetString ("Language", "English") == "Portuguese") {
			GO.transform.FindChild ("Text").localScale = new Vector3 (0.15f, 0.15f, 1);
			GO.transform.FindChild ("Text").GetComponent<TextMesh> ().text = "Carregando";
		}
		SceneManager.LoadScene ("Level Menu");
	}
}
