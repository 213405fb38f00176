/*
 * Switches between the bazar, blacksmith and salesman views, or loads another scene, depending on
 * the static code GOTONEXTSCENE that is set before ChangeScene runs. Codes 22 and 33 become 2 or
 * 3, record the current scene and load "Bazar". Because the field is static, the new code survives
 * the load and picks the blacksmith or salesman view on the next ChangeScene. Codes -1 and -2
 * reset to 0 and load without recording. EndLoad clears the code, rewinds the animation and hides
 * this object.
 */
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class MiniFakeLoading : MonoBehaviour {

    public GameObject BazarScene;
    public GameObject BlacksmithScene;
    public GameObject SalesmanScene;

    public SpriteRenderer BlacksmithButton;
    public SpriteRenderer SalesmanButton;
    public Sprite BlackSmithButtonNotPressed;
    public Sprite SalesManButtonNotPressed;

    public SpriteRenderer BazarButton;
    public Sprite BazarSprite;
    public Sprite LevelMenuSprite;

    public static int GOTONEXTSCENE;
    public Animation anim;
    public Tutorials tut;
    public AudioSource BlackSmithTalking;
    public AudioClip BlackSmithHello;
    public AudioSource SalesManTalking;
    public AudioClip SalesManHelloAndIdle;
    public AudioClip OpeningOut;

    void ChangeScene()
    {
        // Example: 22 becomes 2 here, so after "Bazar" loads, a later ChangeScene opens the
        // blacksmith view instead of loading again.
        if (GOTONEXTSCENE == 22)
        {
            GOTONEXTSCENE = 2;

            // The loading screen is cloned from the prefab on the oClick component of the object
            // named "HUDS", which must exist in the active scene.
            GameObject loading = Instantiate(GameObject.Find("HUDS").GetComponent<oClick>().LoadingPrefab);
            // The Portuguese label is swapped in at 0.15 scale. Every other language, including
            // the default English, keeps the prefab text.
            if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
            {
                loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1.0f);
                loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";

            }

            // Pushes the current scene name onto oClick's screen stack. The -1 and -2 branches
            // skip this push.
            oClick.ListaEcrans.Push(SceneManager.GetActiveScene().name);
            SceneManager.LoadScene("Bazar");
        }
        else if (GOTONEXTSCENE == 33)
        {
            GOTONEXTSCENE = 3;
            GameObject loading = Instantiate(GameObject.Find("HUDS").GetComponent<oClick>().LoadingPrefab);
            if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
            {
                loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1.0f);
                loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";

            }

            oClick.ListaEcrans.Push(SceneManager.GetActiveScene().name);
            SceneManager.LoadScene("Bazar");
        }
        else if (GOTONEXTSCENE == -1)
        {
            GOTONEXTSCENE = 0;

            GameObject loading = Instantiate(GameObject.Find("HUDS").GetComponent<oClick>().LoadingPrefab);
            if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
            {
                loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1.0f);
                loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";
            }
            SceneManager.LoadScene("Bazar");
        }
        else if (GOTONEXTSCENE == -2)
        {
            GOTONEXTSCENE = 0;

            GameObject loading = Instantiate(GameObject.Find("HUDS").GetComponent<oClick>().LoadingPrefab);
            if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
            {
                loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1.0f);
                loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";

            }
            SceneManager.LoadScene("Level Menu");
        }
        else if (GOTONEXTSCENE == 1)
        {
            // Codes 1 to 4 stay in the scene and only change which view object is active, playing
            // OpeningOut once.
            GetComponent<AudioSource>().PlayOneShot(OpeningOut);
            BazarScene.SetActive(true);
            BlacksmithScene.SetActive(false);
            SalesmanScene.SetActive(false);
            // The bazar view shows the level menu sprite on the bazar button; the other views
            // restore BazarSprite.
            BazarButton.sprite = LevelMenuSprite;
        }
        else if (GOTONEXTSCENE == 2)
        {
            GetComponent<AudioSource>().PlayOneShot(OpeningOut);
            BazarScene.SetActive(false);
            BlacksmithScene.SetActive(true);
            BlacksmithButton.sprite = BlackSmithButtonNotPressed;
            SalesmanScene.SetActive(false);
            BazarButton.sprite = BazarSprite;
            // Only code 2 starts the tutorial and resets the blacksmith button; code 4 only shows
            // the view and greets.
            tut.BlackSmithTutorial();
            BlackSmithTalking.clip = BlackSmithHello;
            BlackSmithTalking.Play();

        }
        else if (GOTONEXTSCENE == 3)
        {

            GetComponent<AudioSource>().PlayOneShot(OpeningOut);
            BazarScene.SetActive(false);
            BlacksmithScene.SetActive(false);
            SalesmanScene.SetActive(true);

            SalesmanButton.sprite = SalesManButtonNotPressed;
            BazarButton.sprite = BazarSprite;
            SalesManTalking.clip = SalesManHelloAndIdle;
            SalesManTalking.Play();
        }
        else if (GOTONEXTSCENE == 4)
        {
            GetComponent<AudioSource>().PlayOneShot(OpeningOut);
            BazarScene.SetActive(false);
            BlacksmithScene.SetActive(true);
            SalesmanScene.SetActive(false);
            BlackSmithTalking.clip = BlackSmithHello;
            BlackSmithTalking.Play();
        }
    }

    /// <summary>
    /// After this, ChangeScene does nothing until a code is set again. The rewind makes anim start
    /// from the beginning the next time it plays.
    /// </summary>
    void EndLoad()
    {
        GOTONEXTSCENE = 0;
        anim.Rewind();
        this.gameObject.SetActive(false);
    }


}
