/*
 * Runs the aftermath of a post's shock, chosen by this GameObject's exact name. "Post Shock1",
 * "Post Shock2" and "Post Shock3" each own a fixed set of hole indices, and any other name makes
 * AfterAnim do nothing. For each owned hole it destroys any mob found there, writes -10 into the
 * static GameEngine.Buracos slot, greys the hole's sprites and leaves a shock effect on it. It
 * then greys this post, adds a water ripple and sound, and raises the engine's LaughCount. The
 * slot arrays are static and shared game-wide, while AllHoles, the timers and LaughCount belong to
 * the GameEngine instance found in Start, so Start must run before AfterAnim.
 */
using UnityEngine;

public class MiniPostShock : MonoBehaviour {

    /// <summary>
    /// Cached in Start by finding the scene object named "GameEngine"; AfterAnim reads AllHoles,
    /// the timers and LaughCount through it, so that object must exist with a GameEngine component.
    /// </summary>
    private GameEngine TheGameEngine;

    /// <summary>
    /// The AudioSource on this same object, which plays both water-ripple one-shots.
    /// </summary>
    private AudioSource AudioS;

    /// <summary>
    /// Both clips are loaded from Resources by path in Start and played together at the end of each
    /// branch; if an asset is missing, Resources.Load leaves the field null.
    /// </summary>
    private AudioClip WaterRiple1;
    private AudioClip WaterRiple2;

	// Use this for initialization
	void Start ()
    {
        TheGameEngine = GameObject.Find("GameEngine").GetComponent<GameEngine>();

        AudioS = GetComponent<AudioSource>();

        WaterRiple1 = Resources.Load<AudioClip>("Sounds/bosses/Boss2/WaterRiple");
        WaterRiple2 = Resources.Load<AudioClip>("Sounds/bosses/Boss2/WaterRipleFast");

    }
	
    /// <summary>
    /// The three branches run the same steps and differ only in their hole indices, the post's
    /// shock and ripple positions, and the engine settings they change. Post Shock3 covers the six
    /// holes 11, 12, 13, 15, 16 and 17 and leaves the timers alone. Post Shock2 covers holes 3, 4
    /// and 9, and Post Shock1 covers holes 0, 1 and 5.
    /// </summary>
    public void AfterAnim()
    {

        if(name == "Post Shock3")
        {

            // A nonzero slot is treated as holding an object in BuracosMobs, which is destroyed
            // and its reference cleared; this check has to come before the slot is overwritten
            // with -10 below, or the old value would be gone.
            if (GameEngine.Buracos[11] != 0)
            {

                Destroy(GameEngine.BuracosMobs[11]);

                // Destroy only takes effect at the end of the frame, so nulling the slot now stops
                // other readers of BuracosMobs from picking up the doomed object during this
                // frame.
                GameEngine.BuracosMobs[11] = null;
            }

            if (GameEngine.Buracos[12] != 0)
            {

                Destroy(GameEngine.BuracosMobs[12]);

                GameEngine.BuracosMobs[12] = null;
            }

            if (GameEngine.Buracos[13] != 0)
            {

                Destroy(GameEngine.BuracosMobs[13]);

                GameEngine.BuracosMobs[13] = null;
            }

            if (GameEngine.Buracos[15] != 0)
            {

                Destroy(GameEngine.BuracosMobs[15]);

                GameEngine.BuracosMobs[15] = null;
            }

            if (GameEngine.Buracos[16] != 0)
            {

                Destroy(GameEngine.BuracosMobs[16]);

                GameEngine.BuracosMobs[16] = null;
            }

            if (GameEngine.Buracos[17] != 0)
            {

                Destroy(GameEngine.BuracosMobs[17]);

                GameEngine.BuracosMobs[17] = null;
            }

            // Every owned slot gets -10 whether or not a mob was there; the other two branches
            // write the same value for their own holes.
            GameEngine.Buracos[11] = -10;
            GameEngine.Buracos[12] = -10;
            GameEngine.Buracos[13] = -10;

            GameEngine.Buracos[15] = -10;
            GameEngine.Buracos[16] = -10;
            GameEngine.Buracos[17] = -10;

            // Color32(150, 150, 150, 255) tints both hole layers to about 59% brightness (150/255)
            // at full opacity; the same grey is used for every affected hole and for this post.
            TheGameEngine.AllHoles[11].transform.FindChild("HoleBack").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            TheGameEngine.AllHoles[11].transform.FindChild("HoleFront").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            // Each shock copy sits at the hole's exact position. Its TimedSuicide component is
            // switched off right after Instantiate, so that component's per-frame logic never runs
            // on these copies.
            GameObject Shock = Instantiate(Resources.Load("Other Stuff/Shock"), new Vector3(TheGameEngine.AllHoles[11].transform.position.x, TheGameEngine.AllHoles[11].transform.position.y, TheGameEngine.AllHoles[11].transform.position.z), Quaternion.identity) as GameObject;

            Shock.GetComponent<TimedSuicide>().enabled = false;

            TheGameEngine.AllHoles[12].transform.FindChild("HoleBack").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            TheGameEngine.AllHoles[12].transform.FindChild("HoleFront").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            Shock = Instantiate(Resources.Load("Other Stuff/Shock"), new Vector3(TheGameEngine.AllHoles[12].transform.position.x, TheGameEngine.AllHoles[12].transform.position.y, TheGameEngine.AllHoles[12].transform.position.z), Quaternion.identity) as GameObject;

            Shock.GetComponent<TimedSuicide>().enabled = false;


            TheGameEngine.AllHoles[13].transform.FindChild("HoleBack").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            TheGameEngine.AllHoles[13].transform.FindChild("HoleFront").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            Shock = Instantiate(Resources.Load("Other Stuff/Shock"), new Vector3(TheGameEngine.AllHoles[13].transform.position.x, TheGameEngine.AllHoles[13].transform.position.y, TheGameEngine.AllHoles[13].transform.position.z), Quaternion.identity) as GameObject;

            Shock.GetComponent<TimedSuicide>().enabled = false;

            TheGameEngine.AllHoles[15].transform.FindChild("HoleBack").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            TheGameEngine.AllHoles[15].transform.FindChild("HoleFront").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            Shock = Instantiate(Resources.Load("Other Stuff/Shock"), new Vector3(TheGameEngine.AllHoles[15].transform.position.x, TheGameEngine.AllHoles[15].transform.position.y, TheGameEngine.AllHoles[15].transform.position.z), Quaternion.identity) as GameObject;

            Shock.GetComponent<TimedSuicide>().enabled = false;

            TheGameEngine.AllHoles[16].transform.FindChild("HoleBack").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            TheGameEngine.AllHoles[16].transform.FindChild("HoleFront").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            Shock = Instantiate(Resources.Load("Other Stuff/Shock"), new Vector3(TheGameEngine.AllHoles[16].transform.position.x, TheGameEngine.AllHoles[16].transform.position.y, TheGameEngine.AllHoles[16].transform.position.z), Quaternion.identity) as GameObject;

            Shock.GetComponent<TimedSuicide>().enabled = false;

            TheGameEngine.AllHoles[17].transform.FindChild("HoleBack").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            TheGameEngine.AllHoles[17].transform.FindChild("HoleFront").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            Shock = Instantiate(Resources.Load("Other Stuff/Shock"), new Vector3(TheGameEngine.AllHoles[17].transform.position.x, TheGameEngine.AllHoles[17].transform.position.y, TheGameEngine.AllHoles[17].transform.position.z), Quaternion.identity) as GameObject;

            Shock.GetComponent<TimedSuicide>().enabled = false;

            // One more shock is placed on the post itself at (0, -2), with z 0.1 greater than this
            // object's; the ripple below uses z 0.1 less, which puts the two on opposite sides of
            // the post in depth.
            Shock = Instantiate(Resources.Load("Other Stuff/Shock"), new Vector3(0, -2, transform.position.z + 0.1f), Quaternion.identity) as GameObject;

            Shock.GetComponent<TimedSuicide>().enabled = false;

            GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            Instantiate(Resources.Load("Other Stuff/Boss2 Water Ripple"), new Vector3(0, -2, transform.position.z - 0.1f), Quaternion.identity);

            // PlayOneShot does not stop clips already playing on the source, so the normal and
            // fast ripple sounds start in the same frame and overlap.
            AudioS.PlayOneShot(WaterRiple1);
            AudioS.PlayOneShot(WaterRiple2);


            // Each branch adds exactly one, so once all three posts have fired, LaughCount has
            // risen by 3.
            TheGameEngine.LaughCount++;

        }else if(name == "Post Shock2")
        {

            if (GameEngine.Buracos[3] != 0)
            {

                Destroy(GameEngine.BuracosMobs[3]);

                GameEngine.BuracosMobs[3] = null;
            }

            if (GameEngine.Buracos[4] != 0)
            {

                Destroy(GameEngine.BuracosMobs[4]);

                GameEngine.BuracosMobs[4] = null;
            }

            if (GameEngine.Buracos[9] != 0)
            {

                Destroy(GameEngine.BuracosMobs[9]);

                GameEngine.BuracosMobs[9] = null;
            }

            GameEngine.Buracos[3] = -10;
            GameEngine.Buracos[4] = -10;
            GameEngine.Buracos[9] = -10;

            TheGameEngine.AllHoles[3].transform.FindChild("HoleBack").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            TheGameEngine.AllHoles[3].transform.FindChild("HoleFront").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            GameObject Shock = Instantiate(Resources.Load("Other Stuff/Shock"), new Vector3(TheGameEngine.AllHoles[3].transform.position.x, TheGameEngine.AllHoles[3].transform.position.y, TheGameEngine.AllHoles[3].transform.position.z), Quaternion.identity) as GameObject;

            Shock.GetComponent<TimedSuicide>().enabled = false;


            TheGameEngine.AllHoles[4].transform.FindChild("HoleBack").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            TheGameEngine.AllHoles[4].transform.FindChild("HoleFront").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            Shock = Instantiate(Resources.Load("Other Stuff/Shock"), new Vector3(TheGameEngine.AllHoles[4].transform.position.x, TheGameEngine.AllHoles[4].transform.position.y, TheGameEngine.AllHoles[4].transform.position.z), Quaternion.identity) as GameObject;

            Shock.GetComponent<TimedSuicide>().enabled = false;

            TheGameEngine.AllHoles[9].transform.FindChild("HoleBack").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            TheGameEngine.AllHoles[9].transform.FindChild("HoleFront").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            Shock = Instantiate(Resources.Load("Other Stuff/Shock"), new Vector3(TheGameEngine.AllHoles[9].transform.position.x, TheGameEngine.AllHoles[9].transform.position.y, TheGameEngine.AllHoles[9].transform.position.z), Quaternion.identity) as GameObject;

            Shock.GetComponent<TimedSuicide>().enabled = false;

            // Sets Timer to 1 and lowers TimerRecuperaBuraco to 0.6 and TempoDeNewMob to 0.3,
            // below the 0.8 and 0.4 that Post Shock1 uses. Whichever of these two branches runs
            // last decides the values.
            TheGameEngine.Timer = 1f;

            TheGameEngine.TimerRecuperaBuraco = 0.6f;

            TheGameEngine.TempoDeNewMob = 0.3f;





            // Only this branch changes the music: the HUDManager object's AudioSource is given the
            // "BgWhackMoleFast" clip from Resources, and Play restarts it from the beginning.
            GameObject.Find("HUDManager").GetComponent<AudioSource>().clip = (Resources.Load("BgWhackMoleFast") as AudioClip);
            GameObject.Find("HUDManager").GetComponent<AudioSource>().Play();

            // This post's own shock is at (4.5, 1.5) and its ripple half a unit lower at (4.5, 1);
            // Post Shock1 mirrors both to x -4.5.
            Shock = Instantiate(Resources.Load("Other Stuff/Shock"), new Vector3(4.5f, 1.5f, transform.position.z + 0.1f), Quaternion.identity) as GameObject;

            Shock.GetComponent<TimedSuicide>().enabled = false;

            GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            Instantiate(Resources.Load("Other Stuff/Boss2 Water Ripple"), new Vector3(4.5f, 1, transform.position.z - 0.1f), Quaternion.identity);

            AudioS.PlayOneShot(WaterRiple1);
            AudioS.PlayOneShot(WaterRiple2);

            TheGameEngine.LaughCount++;

        }
        else if(name == "Post Shock1")
        {

            if (GameEngine.Buracos[0] != 0)
            {

                Destroy(GameEngine.BuracosMobs[0]);

                GameEngine.BuracosMobs[0] = null;
            }

            if (GameEngine.Buracos[1] != 0)
            {

                Destroy(GameEngine.BuracosMobs[1]);

                GameEngine.BuracosMobs[1] = null;
            }

            if (GameEngine.Buracos[5] != 0)
            {

                Destroy(GameEngine.BuracosMobs[5]);

                GameEngine.BuracosMobs[5] = null;
            }

            GameEngine.Buracos[0] = -10;
            GameEngine.Buracos[1] = -10;
            GameEngine.Buracos[5] = -10;

            TheGameEngine.AllHoles[0].transform.FindChild("HoleBack").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            TheGameEngine.AllHoles[0].transform.FindChild("HoleFront").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            GameObject Shock = Instantiate(Resources.Load("Other Stuff/Shock"), new Vector3(TheGameEngine.AllHoles[0].transform.position.x, TheGameEngine.AllHoles[0].transform.position.y, TheGameEngine.AllHoles[0].transform.position.z), Quaternion.identity) as GameObject;

            Shock.GetComponent<TimedSuicide>().enabled = false;


            TheGameEngine.AllHoles[1].transform.FindChild("HoleBack").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            TheGameEngine.AllHoles[1].transform.FindChild("HoleFront").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            Shock = Instantiate(Resources.Load("Other Stuff/Shock"), new Vector3(TheGameEngine.AllHoles[1].transform.position.x, TheGameEngine.AllHoles[1].transform.position.y, TheGameEngine.AllHoles[1].transform.position.z), Quaternion.identity) as GameObject;

            Shock.GetComponent<TimedSuicide>().enabled = false;

            TheGameEngine.AllHoles[5].transform.FindChild("HoleBack").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            TheGameEngine.AllHoles[5].transform.FindChild("HoleFront").GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            Shock = Instantiate(Resources.Load("Other Stuff/Shock"), new Vector3(TheGameEngine.AllHoles[5].transform.position.x, TheGameEngine.AllHoles[5].transform.position.y, TheGameEngine.AllHoles[5].transform.position.z), Quaternion.identity) as GameObject;

            Shock.GetComponent<TimedSuicide>().enabled = false;

            // These are the same three engine fields Post Shock2 sets, here with the slower 0.8
            // and 0.4; Post Shock3 does not touch them.
            TheGameEngine.Timer = 1f;

            TheGameEngine.TimerRecuperaBuraco = 0.8f;

            TheGameEngine.TempoDeNewMob = 0.4f;

            Shock = Instantiate(Resources.Load("Other Stuff/Shock"), new Vector3(-4.5f, 1.5f, transform.position.z + 0.1f), Quaternion.identity) as GameObject;

            Shock.GetComponent<TimedSuicide>().enabled = false;

            GetComponent<SpriteRenderer>().color = new Color32(150, 150, 150, 255);

            Instantiate(Resources.Load("Other Stuff/Boss2 Water Ripple"), new Vector3(-4.5f, 1, transform.position.z - 0.1f), Quaternion.identity);

            AudioS.PlayOneShot(WaterRiple1);
            AudioS.PlayOneShot(WaterRiple2);

            TheGameEngine.LaughCount++;

        }
    }
}
