/*
 * Fades a bar in over one second, shrinks its height from GameEngine.HammerExLevelBegin to a
 * target taken from the saved "HammerEx" value, then fades it out over five seconds and destroys
 * it. fase holds the stage: 0 to 1 is the fade in, exactly 1 is the shrink, and 10 to 11 is the
 * fade out.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MiniHammerEx : MonoBehaviour {

    public GameObject TheBar;
	// Use this for initialization
    private float HammerExLevelEnd;

	void Start () {

        if (PlayerPrefs.GetInt("RemoveAdsAndHammerBroken", 0) == 1)
        {

            // Destroy takes effect later, so the rest of Start still runs.
            Destroy(gameObject);
        }


        // This is integer arithmetic: the default 1000 gives 50, and 999 gives 49950/1000 = 49.
        HammerExLevelEnd = PlayerPrefs.GetInt("HammerEx", 1000)*50/1000;
            TheBar.transform.localScale = new Vector3(4f, GameEngine.HammerExLevelBegin, 1f);

            fase = 0f;
	}
	
    private float fase;

    public SpriteRenderer Bar1;
    public SpriteRenderer Bar2;
    public SpriteRenderer Bar3;
    public SpriteRenderer Bar4;
    public SpriteRenderer Bar5;

	// Update is called once per frame
	void Update () {

        if (fase < 1f)
        {
            fase += Time.deltaTime;
            // Clamping to exactly 1 lets the fase == 1 branch match.
            if (fase >= 1f) { fase = 1f; }
            Bar1.color = new Color(1f, 1f, 1f, fase);
            Bar2.color = new Color(1f, 0.8f, 0.1f, fase);
            Bar3.color = new Color(1f, 1f, 1f, fase);
            Bar4.color = new Color(1f, 1f, 1f, fase);
            Bar5.color = new Color(1f, 1f, 1f, fase);
        }
        else if (fase == 1f)
        {
            TheBar.transform.localScale = new Vector3(4f, GameEngine.HammerExLevelBegin, 1f);
            // The bar shrinks by 7 per second, so going from 50 to 30 takes about 2.9 seconds.
            GameEngine.HammerExLevelBegin -= Time.deltaTime*7f;
            if (GameEngine.HammerExLevelBegin <= HammerExLevelEnd)
            {
                TheBar.transform.localScale = new Vector3(4f, HammerExLevelEnd, 1f);
                fase = 10f;
            }


        }
        else if (fase >= 10f)
        {

            fase += Time.deltaTime / 5;
            if (fase >= 11f)
            {
                Destroy(this.gameObject);
            }
            Bar1.color = new Color(1f, 1f, 1f, 1f-(fase-10f));
            Bar2.color = new Color(1f, 0.8f, 0.1f, 1f-(fase-10f));
            Bar3.color = new Color(1f, 1f, 1f, 1f-(fase-10f));
            Bar4.color = new Color(1f, 1f, 1f, 1f-(fase-10f));
            Bar5.color = new Color(1f, 1f, 1f, 1f-(fase-10f));
        }
	}
}
