/*
 * Routes Escape and every touch in the Whack The Mole, Level Menu and Bazar scenes to buttons,
 * tutorial objects, mobs and shop actions. Touch 0 works as press-and-release: on Began a chain of
 * layer raycasts picks a button into BotaoCarregado and NomeBotaoCarregado, sliding off its layer
 * cancels it, and the action runs only when the touch ends. ClickProblem lets the first pass that
 * claims a touch block the later ones, and InOverMenu silences most buttons under a popup.
 * Unclaimed touches hit mobs and switch hammer and net, and holding the net after touching the
 * hammer charges the lightning storm.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using UnityEngine.Advertisements;

/// <summary>
/// Keeps input state between frames (the held button, the storm charge, the current Bazar area)
/// plus static state that outlives scene loads: ListaEcrans, StartWithBlackHole and the tool
/// counters.
/// </summary>
public class oClick : MonoBehaviour
{
    //hammer and net
    public SpriteRenderer Hammer; 
    /// <summary>
    /// Hammer and Net are the two tool buttons; whichever is selected shows ButtonOn and the other
    /// ButtonOff, and each switch in this class sets both sprites at once. Their parents carry the
    /// BoxCollider2D and are what gets hidden, shown or moved.
    /// </summary>
    public SpriteRenderer Net; 
    public Sprite ButtonOn; 
    public Sprite ButtonOff; 

    /// <summary>
    /// Put on the hammer button's picture only on level 0, where the net button is hidden as well.
    /// </summary>
    public Sprite FireHammerImage;
    public SpriteRenderer HammerImage;

    //to make the 9 gem mode easier
    public HUDManager TheHUDManager; 
    /// <summary>
    /// Scene instance used for tutorial steps (NextTutorial, HammerInstantiate, MinusBananas); the
    /// static Tutorials flags read below gate many of the branches.
    /// </summary>
    public Tutorials TheTutorials;
    public GameEngine TheGameEngine;

    /// <summary>
    /// True while a popup or overlay is open. The passes for the HUD buttons, level buttons, tools,
    /// the game-over layer and the tool shop ignore touches while it is set; Close, Escape on the
    /// level menu, a tap on layer 22 and the hammer-exhaustion branches clear it.
    /// </summary>
    public bool InOverMenu; 
    public GameObject PauseMenu; 

    public GameObject BlackHolePrefab;
    /// <summary>
    /// Static so it survives SceneManager.LoadScene: Nexttry sets it before loading the level menu,
    /// and Start in that scene opens the black hole popup and clears it, so one request opens the
    /// popup once.
    /// </summary>
    static bool StartWithBlackHole;
    /// <summary>
    /// Claim flag for the current touch. It is cleared only when touch 0 begins, and each raycast
    /// pass that acts sets it, so later passes in that frame and the play-field loop skip the
    /// touch. Between two beginnings of touch 0 it keeps its last value.
    /// </summary>
    public bool ClickProblem;

    public VideoAds Video;

    /// <summary>
    /// Non-generic back history of screen names such as "Level Menu", "Bazar", "BlackSmith" and
    /// "SalesMan", read back with Peek().ToString(). Static, so entries pushed in one scene are
    /// read after loading another. Peek on an empty Stack throws, which is why every read tests
    /// Count &gt; 0 first.
    /// </summary>
    public static Stack ListaEcrans = new Stack();

    public GameObject LoadingPrefab;
    public GameObject RestorePopUpPrefab;
    public GameObject RemoveAdsPrefab;
    public GameObject OptionsMenuPrefab;
    public GameObject VanishAnimation;

    /// <summary>
    /// Storm charge in seconds. A touch beginning on the hammer button sets it to 1; a touch
    /// resting or moving on the net adds Time.deltaTime while Tool2 shows stock, and at 1.5 a storm
    /// strikes and it drops to 1.25. Example: from 1, half a second on the net gives the first
    /// strike, then every further 0.25 s another. A touch ending on either button sets it to 0.
    /// </summary>
    private float PreparingLightingStorm;
    /// <summary>
    /// Storm assets are loaded only by Start in Whack The Mole once CurrentLevelToPass reaches 25,
    /// so ThunderCloud is null in other cases and the touch-end reset checks for that.
    /// </summary>
    private GameObject ThunderPrefab;
    private GameObject ThunderPrefab2;
    private MiniThunderCloud ThunderCloud;

    /// <summary>
    /// Name of the button held by touch 0: set on Began, reset to string.Empty on release or on
    /// slide-off, and compared against fixed names by the release dispatch. It can differ from the
    /// GameObject's name, as Continue2 is stored as "Continue".
    /// </summary>
    private string NomeBotaoCarregado;
    /// <summary>
    /// The held button's GameObject; release branches play its UnPress clip and reach their popup
    /// through its parent or grandparent, so they depend on the button's depth inside each prefab.
    /// </summary>
    public GameObject BotaoCarregado;

    /// <summary>
    /// Transition overlay: activating it, placing it and setting MiniFakeLoading.GOTONEXTSCENE to a
    /// nonzero code starts a move without a real scene load. Escape in the Bazar is ignored while
    /// it is active, and several buttons act only while GOTONEXTSCENE is 0.
    /// </summary>
    public GameObject FakeLoading;
    /// <summary>
    /// Put on the Bazar's blacksmith and salesman buttons the moment they are touched, because
    /// those two navigate on touch-down rather than on release.
    /// </summary>
    public Sprite SalesManButtonPressed;
    public Sprite BlackSmithButtonPressed;
    /// <summary>
    /// Bazar area in view: Start sets 1, the area entered with BgBlackSmith music is 2, the other
    /// is 3. Leaving area 2 with the Bazar button pushes "BlackSmith" and leaving area 3 pushes
    /// "SalesMan", which is how Escape finds its way back.
    /// </summary>
    public int Scening;

    /// <summary>
    /// Each paid repair tap jumps this object's "BlackSmithHand" clip to time 25.
    /// </summary>
    public Animation BlackSmithHand;
    /// <summary>
    /// Halves the repair cost while CurrentLevelToPass is below 14: a tap with bananas first only
    /// sets it, the next spends one banana and clears it. Example: 3 bananas and 4 taps below 14
    /// leave 1 banana; from 14 on every tap spends one while any remain.
    /// </summary>
    private bool DiscountBananas;
    /// <summary>
    /// Spark effects. On level 15 Start reloads both from Resources, replacing whatever was
    /// assigned, and they burst from rocks; HammerSpark also marks repair taps.
    /// </summary>
    public GameObject HammerSpark, SmallHammerSpark;
    public GameObject MinusBanana;
    public GameObject BuyBananasPrefab;

    public TextMesh LifetimeHammer_Button;

    //sons
    public AudioClip ButtonPressed;
    public AudioClip PowerUp;
    public AudioClip Taching;
    public AudioClip Error;
      //blacksmith
    public AudioSource BlackSmithForAudio;
    public AudioClip BlackSmithHammerHit1, BlackSmithHammerHit2;
    public AudioSource BlackSmithTalking;
    public AudioClip BlackSmithFinish;
      //SalesMan
    public AudioSource SalesManForAudio;
    public AudioClip SalesManBUY1, SalesManBUY2;

    /// <summary>
    /// Static use counters zeroed in each Start, so they count only since the last load of a scene
    /// holding this component; Tool1Used goes up once per Tool1 activation in a level.
    /// </summary>
    public static int Tool1Used;
    public static int Tool2Used;
    public static int Tool3Used;
    public static int Tool4Used;

    /// <summary>
    /// Shows the hammer button's parent again, the object HammerDesactivate hides, and sets
    /// GameEngine.HammerTimer to 5. It does not select the hammer.
    /// </summary>
    public void HammerCaught()
    {
        Hammer.transform.parent.gameObject.SetActive(true);
        GameEngine.HammerTimer = 5;
    }

    /// <summary>
    /// Forces the net: clears HammerInHand, swaps both sprites so the net reads as selected and
    /// deactivates the hammer button's parent, which also takes its collider out of the raycasts.
    /// Start calls it for levels 9 and 20 in mode 2.
    /// </summary>
    public void HammerDesactivate()
    {
        //to make the 9 gem mode easier
        GameEngine.HammerInHand = false;
        Hammer.sprite = ButtonOff;
        Net.sprite = ButtonOn;
        Hammer.transform.parent.gameObject.SetActive(false);
    }

    /// <summary>
    /// Selects the hammer with the click sound and the button's scale animation, and shows both
    /// CrystalHammerInHandTimerHUD labels reading 0:05. It leaves the hammer button's parent as it
    /// is.
    /// </summary>
    public void ChangeToHammer()
    {
        // One AudioSource on this object plays every UI sound, so assigning a clip and calling
        // Play cuts off whatever it was playing.
        GetComponent<AudioSource>().clip = ButtonPressed;
        GetComponent<AudioSource>().Play();
        GameEngine.HammerInHand = true;
        Hammer.sprite = ButtonOn;
        Net.sprite = ButtonOff;
        Hammer.GetComponent<Animation>().Play("ButtonChangeScale");
        Hammer.GetComponent<Animation>().Rewind();

        TheGameEngine.CrystalHammerInHandTimerHUD.gameObject.SetActive(true);
        TheGameEngine.CrystalHammerInHandTimerHUD.text = "0:05";
        TheGameEngine.CrystalHammerInHandTimerHUD2.gameObject.SetActive(true);
        TheGameEngine.CrystalHammerInHandTimerHUD2.text = "0:05";
    }

    /// <summary>
    /// Sets up per-scene state: counters and Scening reset, then one branch per scene name prepares
    /// the level's tool buttons, the Bazar's starting area or the pending black hole popup. Statics
    /// written before a LoadScene (MiniFakeLoading.GOTONEXTSCENE, StartWithBlackHole, LevelManager
    /// fields) decide what it does.
    /// </summary>
    void Start()
    {
        // Start runs again for every load of a scene with this component, so these counters never
        // carry across scenes.
        Tool1Used = 0;
        Tool2Used = 0;
        Tool3Used = 0;
        Tool4Used = 0;

        Scening = 1; //means that is in forest, to know where to return
        DiscountBananas = false;

        // Level scene. The level checks form one else-if chain, so a level only gets its first
        // matching branch, while the storm check after the chain runs for every level.
        if (SceneManager.GetActiveScene().name == "Whack The Mole") //Not to make it in levelmenu
        {
            // Level 0 plays with the hammer only: the net button's parent is deactivated and the
            // hammer gets the fire picture.
            if (LevelManager.CurrentLevelPlaying == 0)
            {
                Net.transform.parent.gameObject.SetActive(false);
                HammerImage.sprite = FireHammerImage;
            }
            else if (LevelManager.CurrentLevelPlaying == 5 && LevelManager.InGemorCrystalMode == 2 || LevelManager.CurrentLevelPlaying == 24 && LevelManager.InGemorCrystalMode == 2)
            {
                // && binds tighter than ||, so the condition reads (level 5 and mode 2) or (level
                // 24 and mode 2). The two button parents trade positions through tempu and their
                // collider offsets get mirrored x values, -1.6 on the hammer and 1.6 on the net.
                Vector3 tempu = Hammer.transform.parent.position;
                Hammer.transform.parent.position = Net.transform.parent.position;
                Net.transform.parent.position = tempu;
                Hammer.transform.parent.GetComponent<BoxCollider2D>().offset = new Vector2(-1.6f, -0.1f);
                Net.transform.parent.GetComponent<BoxCollider2D>().offset = new Vector2(1.6f, -0.1f);
            }
            else if (LevelManager.CurrentLevelPlaying == 9 && LevelManager.InGemorCrystalMode == 2 || LevelManager.CurrentLevelPlaying == 20 && LevelManager.InGemorCrystalMode == 2)
            {
                // Levels 9 and 20 in mode 2 start on the net with the hammer button hidden; level
                // 20 in mode 0 reaches the later branch because this one needs mode 2.
                HammerDesactivate();
            }
            else if (LevelManager.CurrentLevelPlaying == 15)
            {
                // Level 15 has the rock sparks; these loads replace the inspector values with the
                // prefabs at the given Resources paths.
                HammerSpark = Resources.Load<GameObject>("Other Stuff/Spark");
                SmallHammerSpark = Resources.Load<GameObject>("Other Stuff/Sparksmall");
            }
            else if (LevelManager.CurrentLevelPlaying == 20 && LevelManager.InGemorCrystalMode == 0)
            {
                //to make the 9 gem mode easier
                GameEngine.HammerInHand = false;
                // Level 20 in mode 0 keeps both buttons but starts with the net selected, with the
                // same sprite swap and scale animation a touch on the net gives, minus the click
                // sound.
                Hammer.sprite = ButtonOff;
                Net.sprite = ButtonOn;
                Net.GetComponent<Animation>().Play("ButtonChangeScale");
                Net.GetComponent<Animation>().Rewind();
            }

            // Keyed on overall progress (CurrentLevelToPass), not on the level being played, so
            // once it reaches 25 every level gets the cloud and the storm prefabs.
            if (PlayerPrefs.GetInt("CurrentLevelToPass", 0) >= 25)//Lighting storm activate here
            {
                ThunderPrefab = Resources.Load("Other Stuff/MyThunder") as GameObject;
                ThunderPrefab2 = Resources.Load("Other Stuff/MyThunder2") as GameObject;

                // A fresh cloud per level load; its MiniThunderCloud receives StormUp while the
                // storm charges and when it resets.
                GameObject TheThunderCloud = Instantiate(Resources.Load("Other Stuff/ThunderCloud")) as GameObject;
                ThunderCloud = TheThunderCloud.GetComponent<MiniThunderCloud>();
            }
        }
        else if (SceneManager.GetActiveScene().name == "Bazar")
        {
            // Arriving in the Bazar with code 2 or 3 starts in that area: the overlay is activated
            // at the area's fixed position and Scening is set to match, so Escape and the area
            // buttons work from there. Any other code leaves Scening at 1.
            if (MiniFakeLoading.GOTONEXTSCENE == 2)
            {
                FakeLoading.SetActive(true);
                FakeLoading.transform.position = new Vector3(3.4f, -0.5f, -18);

                // Area 2 switches the HUD's AudioSource to BgBlackSmith; area 3 keeps the music
                // and only plays the overlay's sound.
                TheHUDManager.GetComponent<AudioSource>().clip = Resources.Load("BgBlackSmith") as AudioClip;
                TheHUDManager.GetComponent<AudioSource>().Play();

                Scening = 2;
            }
            else if (MiniFakeLoading.GOTONEXTSCENE == 3)
            {
                FakeLoading.SetActive(true);
                FakeLoading.transform.position = new Vector3(-1.8f, -0.5f, -18);
                FakeLoading.GetComponent<AudioSource>().Play();

                Scening = 3;
            }

            // Only Portuguese replaces the lifetime hammer label here; otherwise it keeps the text
            // the scene gives it.
            if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
            {
                LifetimeHammer_Button.text = "Martelo vitalício ?";
            }
        }
        else if (SceneManager.GetActiveScene().name == "Level Menu")
        {
            // Consumes the flag set by Nexttry: the black hole popup opens at once, its two vanish
            // labels are replaced and shrunk to 0.05 for Portuguese, the music drops to 0.3 volume
            // and InOverMenu blocks the menu beneath it.
            if (StartWithBlackHole)
            {
                GameObject blackh = Instantiate(BlackHolePrefab);

                if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                {
                    blackh.transform.FindChild("De-Block").FindChild("Vanish Normal").FindChild("Text").GetComponent<TextMesh>().text = "Evaporar";
                    blackh.transform.FindChild("De-Block").FindChild("Vanish In-App").FindChild("Text").GetComponent<TextMesh>().text = "Evaporar";
                    blackh.transform.FindChild("De-Block").FindChild("Vanish Normal").FindChild("Text").localScale = new Vector3(0.05f, 0.05f, 1);
                    blackh.transform.FindChild("De-Block").FindChild("Vanish In-App").FindChild("Text").localScale = new Vector3(0.05f, 0.05f, 1);
                }

                TheHUDManager.GetComponent<AudioSource>().volume = 0.3f;
                InOverMenu = true;
                // Cleared so a later load of the level menu does not open the popup again.
                StartWithBlackHole = false;
            }
        }
    }
    /// <summary>
    /// Runs in two parts each frame: the Escape handling, then, only when touches exist, the touch
    /// passes in a fixed order: touch-0 press, unclaimed beginnings, held touches on the net,
    /// touch-0 slide-off, storm reset, and the touch-0 release dispatch. Press and release come in
    /// different frames, so the held button lives in fields between them.
    /// </summary>
    void Update()
    {
            // Escape works as back: in the Bazar it follows ListaEcrans, on the level menu it
            // closes an overlay or goes to the Bazar, and in a level it pauses.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Scene scene = SceneManager.GetActiveScene();
                // Ignored in the Bazar while a popup is open or the overlay is still running a
                // move, so a press during a move starts nothing. Those cases fall into the else
                // branch, where neither scene test matches.
                if (scene.name == "Bazar" && !InOverMenu && !FakeLoading.activeSelf)
                {
                    // Each area has its own back targets chosen by the top of the history; an
                    // empty history or a name not listed for the area leaves Escape without
                    // effect.
                    if (Scening == 1)
                    {
                        if (ListaEcrans.Count > 0 && ListaEcrans.Peek().ToString() == "Level Menu")
                        {
                            FakeLoading.SetActive(true);
                            FakeLoading.GetComponent<AudioSource>().Play();
                            // Overlay x grows linearly with the camera aspect: 1.3333334 gives 0 +
                            // 4.2 + 1.8 = 6.0, 1.7777778 gives 2.2 + 6.0 = 8.4, and other aspects
                            // extrapolate along the same line. Every move to this position uses
                            // the same expression.
                            FakeLoading.transform.position = new Vector3((Camera.main.aspect - 1.3333334f) / 0.44444442f * (6.4f - 4.2f) + 4.2f + 1.8f, -4, -18);
                            MiniFakeLoading.GOTONEXTSCENE = -2;
                            // From area 1 the level menu is the last step back, so the whole
                            // history is dropped rather than popped.
                            ListaEcrans.Clear();
                        }
                        else if (ListaEcrans.Count > 0 && ListaEcrans.Peek().ToString() == "BlackSmith")
                        {
                            // The music switch is needed because leaving area 2 with the Bazar
                            // button put BgBazar on.
                            TheHUDManager.GetComponent<AudioSource>().clip = Resources.Load("BgBlackSmith") as AudioClip;
                            TheHUDManager.GetComponent<AudioSource>().Play();

                            FakeLoading.SetActive(true);
                            FakeLoading.transform.position = new Vector3(3.4f, -0.5f, -18);
                            FakeLoading.GetComponent<AudioSource>().Play();
                            MiniFakeLoading.GOTONEXTSCENE = 2;

                            Scening = 2;
                            // Pop, not Clear: only the entry just followed goes, so a longer
                            // history still leads further back.
                            ListaEcrans.Pop();
                        }
                        else if (ListaEcrans.Count > 0 && ListaEcrans.Peek().ToString() == "SalesMan")
                        {
                            // Going back to area 3 this way loads BgSalesMan into the HUD's
                            // AudioSource before the overlay starts.
                            TheHUDManager.GetComponent<AudioSource>().clip = Resources.Load("BgSalesMan") as AudioClip;
                            TheHUDManager.GetComponent<AudioSource>().Play();

                            FakeLoading.SetActive(true);
                            FakeLoading.transform.position = new Vector3(-1.8f, -0.5f, -18);
                            FakeLoading.GetComponent<AudioSource>().Play();
                            MiniFakeLoading.GOTONEXTSCENE = 3;

                            Scening = 3;
                            ListaEcrans.Pop();
                        }
                    }
                    else if (Scening == 2)
                    {
                        // From area 2 the level menu is a real scene load behind LoadingPrefab
                        // instead of an overlay move; the history is cleared before loading.
                        if (ListaEcrans.Count > 0 && ListaEcrans.Peek().ToString() == "Level Menu")
                        {
                            GameObject loading = Instantiate(LoadingPrefab);
                            if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                            {
                                // For Portuguese the loading card's label is shrunk to 0.15 and
                                // replaced; the same two lines precede every LoadScene in this
                                // class.
                                loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1);
                                loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";
                            }

                            ListaEcrans.Clear();
                            SceneManager.LoadScene("Level Menu");
                        }
                        else if (ListaEcrans.Count > 0 && ListaEcrans.Peek().ToString() == "Bazar")
                        {
                            // Area 2 back to area 1 uses the aspect-based overlay position and
                            // code 1, and Scening follows so the next Escape uses the area 1
                            // targets.
                            FakeLoading.SetActive(true);
                            FakeLoading.GetComponent<AudioSource>().Play();
                            FakeLoading.transform.position = new Vector3((Camera.main.aspect - 1.3333334f) / 0.44444442f * (6.4f - 4.2f) + 4.2f + 1.8f, -4, -18);
                            MiniFakeLoading.GOTONEXTSCENE = 1;

                            Scening = 1;
                            ListaEcrans.Pop();
                        }
                        else if (ListaEcrans.Count > 0 && ListaEcrans.Peek().ToString() == "SalesMan")
                        {
                            // Area 2 to area 3 keeps the current music.
                            FakeLoading.SetActive(true);
                            FakeLoading.GetComponent<AudioSource>().Play();
                            FakeLoading.transform.position = new Vector3((Camera.main.aspect - 1.3333334f) / 0.44444442f * (6.4f - 4.2f) + 4.2f + 1.8f, -4, -18);
                            MiniFakeLoading.GOTONEXTSCENE = 3;

                            Scening = 3;
                            ListaEcrans.Pop();
                        }

                    }
                    else if (Scening == 3)
                    {
                        // Area 3 mirrors area 2: "Level Menu" on top means a real load, "Bazar" or
                        // "BlackSmith" move between areas and pop the entry.
                        if (ListaEcrans.Count > 0 && ListaEcrans.Peek().ToString() == "Level Menu")
                        {
                            GameObject loading = Instantiate(LoadingPrefab);
                            if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                            {
                                loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1);
                                loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";
                            }

                            ListaEcrans.Clear();
                            SceneManager.LoadScene("Level Menu");
                        }
                        else if (ListaEcrans.Count > 0 && ListaEcrans.Peek().ToString() == "Bazar")
                        {
                            FakeLoading.SetActive(true);
                            FakeLoading.GetComponent<AudioSource>().Play();
                            FakeLoading.transform.position = new Vector3((Camera.main.aspect - 1.3333334f) / 0.44444442f * (6.4f - 4.2f) + 4.2f + 1.8f, -4, -18);
                            MiniFakeLoading.GOTONEXTSCENE = 1;

                            Scening = 1;
                            ListaEcrans.Pop();
                        }
                        else if (ListaEcrans.Count > 0 && ListaEcrans.Peek().ToString() == "BlackSmith")
                        {
                            FakeLoading.SetActive(true);
                            FakeLoading.GetComponent<AudioSource>().Play();
                            FakeLoading.transform.position = new Vector3((Camera.main.aspect - 1.3333334f) / 0.44444442f * (6.4f - 4.2f) + 4.2f + 1.8f, -4, -18);
                            MiniFakeLoading.GOTONEXTSCENE = 2;

                            Scening = 2;
                            ListaEcrans.Pop();
                        }
                    }
                }
                else
                {
                    // Reached for every scene but the Bazar, and for the Bazar when the test above
                    // failed; in that Bazar case neither scene test below matches, so Escape is
                    // dropped.
                    Scene scene1 = SceneManager.GetActiveScene(); //works in ipad
                    if (scene1.name == "Level Menu")
                    {
                        // On the level menu, Escape first closes an open overlay: the level
                        // card, the black-hole popup or the options, and gives the music back
                        // its full volume as their Close button does. Only when no overlay is
                        // open does it go back to the Bazar.
                        if (InOverMenu)
                        {
                            InOverMenu = false;
                            // Dropping the history here also drops the way back, so a later Escape
                            // on this menu does nothing until a new "Bazar" entry is pushed.
                            ListaEcrans.Clear();

                            // Found by clone name, which Instantiate forms as prefab name plus
                            // "(Clone)", so these lookups depend on the prefab names; the options
                            // one is built from OptionsMenuPrefab.name.
                            Destroy(GameObject.Find("GameOver(Clone)"));
                            Destroy(GameObject.Find("BlackHolePass(Clone)"));
                            Destroy(GameObject.Find(OptionsMenuPrefab.name + "(Clone)"));
                            TheHUDManager.GetComponent<AudioSource>().volume = 1;
                        }
                        else if (ListaEcrans.Count > 0 && ListaEcrans.Peek().ToString() == "Bazar" && !InOverMenu)
                        {
                            // Sets InOverMenu so nothing else answers while the overlay carries
                            // the view to the Bazar, with the same code -1 the level menu's Bazar
                            // button uses.
                            InOverMenu = true;
                            FakeLoading.SetActive(true);
                            FakeLoading.GetComponent<AudioSource>().Play();
                            FakeLoading.transform.position = new Vector3((Camera.main.aspect - 1.3333334f) / 0.44444442f * (6.4f - 4.2f) + 4.2f + 1.8f, -4, -18);
                            MiniFakeLoading.GOTONEXTSCENE = -1;
                            ListaEcrans.Clear();
                        }
                    }
                    else
                    {
                        Scene scene2 = SceneManager.GetActiveScene();
                        if (scene2.name == "Whack The Mole")
                        {
                            // Pausing needs no overlay, a finished tutorial, no pause already, no
                            // game over and no running MiniContagem count; otherwise Escape in a
                            // level is ignored.
                            if (!InOverMenu && Tutorials.TutorialFinished && !HUDManager.InPause && !GameEngine.GameOver && !MiniContagem.ContagemMole) //tutorial pause to disappear
                            {
                                GetComponent<AudioSource>().clip = ButtonPressed;
                                GetComponent<AudioSource>().Play();
                                TheHUDManager.SetPause();
                            }
                        }
                    }
                }
            }

        // The touch passes below run only in frames with at least one touch.
        if(Input.touchCount > 0) //PC clicks in this same place
        {
            // Press phase for touch 0 only: each block raycasts one layer at the touch point and,
            // if nothing earlier claimed the touch, remembers the button and plays its press clip;
            // the action waits for the release further down. Block order is the priority when
            // buttons on different layers overlap.
            if (Input.GetTouch(0).phase == TouchPhase.Began)  //Forest - Did this first because the nets problems with Y pos when clicking first and then begin
            {
                // Only x and y of this point reach Physics2D.Raycast, which takes a Vector2
                // origin.
                Vector3 wp = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, -20));
                // A new touch 0 starts unclaimed; the flag then records whether some pass used it.
                ClickProblem = false;

                // 1 << 13 is a mask with only bit 13 set, so the ray sees only colliders on layer
                // 13; every pass below does the same with its own layer and a distance of 100.
                RaycastHit2D hit = Physics2D.Raycast(wp, transform.forward, 100, 1 << 13); //13 butoes no menu
                // Layer 13 holds Sound, Pause, Options, PT and EN. This block needs no open
                // overlay and no exhaustion tutorial, and claims any layer 13 hit even when the
                // name matches none of its three, which keeps the PT/EN block from acting on the
                // same touch.
                if (hit && !InOverMenu && !Tutorials.HammerExTutorial && !ClickProblem)
                {
                    ClickProblem = true;
                    if (hit.collider.gameObject.name == "Sound")
                    {
                        BotaoCarregado = hit.collider.gameObject;
                        BotaoCarregado.GetComponent<Animation>().Play("Press");
                        NomeBotaoCarregado = "Sound";
                    }
                    else if (hit.collider.gameObject.name == "Pause" && !GameEngine.GameOver && Tutorials.TutorialFinished && !MiniContagem.ContagemMole && !HUDManager.InPause) //tutorial pause to disappear
                    {
                        // Pause presses only in a running level: no game over, tutorial done, no
                        // MiniContagem count, not already paused. A hit that fails these is still
                        // claimed and does nothing.
                        BotaoCarregado = hit.collider.gameObject;
                        BotaoCarregado.GetComponent<Animation>().Play("Press");
                        NomeBotaoCarregado = "Pause";
                    }
                    else if (hit.collider.gameObject.name == "Options")
                    {
                        BotaoCarregado = hit.collider.gameObject;
                        BotaoCarregado.GetComponent<Animation>().Play("Press");
                        NomeBotaoCarregado = "Options";
                    }
                }

                // PT and EN sit in the options popup, which sets InOverMenu, so this block leaves
                // out that test; with a popup open the first block is skipped and this one gets
                // the touch.
                if (hit && !Tutorials.HammerExTutorial && !ClickProblem)
                {
                    ClickProblem = true;
                    if (hit.collider.gameObject.name == "PT")
                    {
                        BotaoCarregado = hit.collider.gameObject;
                        BotaoCarregado.GetComponent<Animation>().Play("Press");
                        NomeBotaoCarregado = "PT";
                    }
                    else if (hit.collider.gameObject.name == "EN")
                    {
                        BotaoCarregado = hit.collider.gameObject;
                        BotaoCarregado.GetComponent<Animation>().Play("Press");
                        NomeBotaoCarregado = "EN";
                    }
                }


                // Layer 18 holds the tutorial objects; a hit here is claimed and handled on
                // touch-down, with no press and release.
                hit = Physics2D.Raycast(wp, transform.forward, 100, 1 << 18); //bananas e bomba
                if (hit && !ClickProblem)
                {
                    BotaoCarregado = hit.collider.gameObject;
                    ClickProblem = true;
                    // Only level 0 acts on an action object: at tutorial step 2 the tap becomes
                    // HammerInstantiate at the hit point, at other steps the object is destroyed.
                    // On other levels the hit is claimed with no effect.
                    if (hit.collider.name == "Action(Clone)")
                    {
                        if (LevelManager.CurrentLevelPlaying == 0)
                        {
                            if (Tutorials.Tutorial == 2)
                            {
                                TheTutorials.HammerInstantiate(hit.point.x, hit.point.y);
                            }
                            else
                            {
                                Destroy(hit.collider.gameObject); //because the objects that had the tutorial (First disappear without dying)
                            }
                        }
                    }               
                    else if (hit.collider.name == "TutorialGemAndCrystal(Clone)")
                    {
                        // When FastRead is 0 or 1 the step counter Tutorials.Tutorial rises before
                        // NextTutorial; for other values NextTutorial runs alone. The same split
                        // repeats for every tutorial object below.
                        if (TheTutorials.FastRead == 1 || TheTutorials.FastRead == 0)
                        {
                            Tutorials.Tutorial++;
                            TheTutorials.NextTutorial();
                        }
                        else
                        {
                            TheTutorials.NextTutorial();
                        }
                    }
                    else if (hit.collider.name == "TutorialHammerEx(Clone)")
                    {
                        if (TheTutorials.FastRead == 1 || TheTutorials.FastRead == 0)
                        {
                            // Disabling the collider keeps the next taps from hitting this panel
                            // while its visible children are hidden; the object itself stays in
                            // the scene.
                            hit.collider.GetComponent<BoxCollider2D>().enabled = false;

                            // GetComponentsInChildren returns the panel's own Transform and its
                            // active children; only those named Image, Text, Text2 or MShadow are
                            // hidden.
                            Transform[] imags = hit.collider.gameObject.GetComponentsInChildren<Transform>();
                            foreach (Transform child in imags)
                            {
                                if (child.gameObject.name == "Image" || child.gameObject.name == "Text" || child.gameObject.name == "Text2" || child.gameObject.name == "MShadow")
                                {
                                    child.gameObject.SetActive(false);
                                }
                            }

                            // Finishing the tutorial and clearing HammerExTutorial reopens every
                            // block that tests !Tutorials.HammerExTutorial.
                            Tutorials.TutorialFinished = true;
                            Tutorials.HammerExTutorial = false; //close hammer exhaustion
                        }
                        else
                        {
                            Tutorials.TutorialFinished = true;
                            TheTutorials.NextTutorial();
                        }
                    }
                    else if (hit.collider.name == "TutorialBlackSmith")
                    {
                        if (TheTutorials.FastRead == 1 || TheTutorials.FastRead == 0)
                        {
                            // The blacksmith card is destroyed and the claim released, so the same
                            // touch goes on through the later passes and can press what lies
                            // behind the card.
                            Destroy(hit.collider.gameObject);
                            ClickProblem = false;
                        }
                        else
                        {
                            TheTutorials.NextTutorial();
                        }
                    }
                    else
                    {
                        // Any other layer 18 object counts as a plain tutorial step: it is
                        // destroyed unless the tutorial uses a mob, then the step advances.
                        if (TheTutorials.FastRead == 1 || TheTutorials.FastRead == 0)
                        {
                            if (!Tutorials.TutorialWithMob) //because the objects that had the tutorial (First disappear without dying)
                            {
                                Destroy(hit.collider.gameObject);
                            }
                            Tutorials.Tutorial++;
                            TheTutorials.NextTutorial();
                        }
                        else
                        {
                            TheTutorials.NextTutorial();
                        }
                    }
                }

                // Layer 15 only marks the tutorial finished and claims the touch; nothing is
                // removed here.
                hit = Physics2D.Raycast(wp, transform.forward, 100, 1 << 15); // tutorial x2
                if (hit && !ClickProblem)
                {
                    Tutorials.TutorialFinished = true;
                    ClickProblem = true;
                }

                // A tap on layer 22 closes a small popup: the restore popup is the hit object
                // itself, the remove-ads and options popups are its parent. Any layer 22 hit
                // clears InOverMenu, so the screen beneath answers again.
                hit = Physics2D.Raycast(wp, transform.forward, 100, 1 << 22); // remove ads pop up e restore
                if (hit && !ClickProblem)
                {
                    if (hit.collider.name == "InAppsRestore(Clone)")
                    {
                        Destroy(hit.collider.gameObject);
                    }
                    else if (hit.collider.name == "RemoveAds" || hit.collider.name == "OptionsPopUp")
                    {
                        Destroy(hit.collider.transform.parent.gameObject);
                    }

                    ClickProblem = true;
                    InOverMenu = false;
                }

                // Layer 24 holds the end-of-level and popup buttons; the hit is claimed even when
                // a gated button refuses the press.
                hit = Physics2D.Raycast(wp, transform.forward, 100, 1 << 24); // menu final
                if (hit && !ClickProblem)
                {
                    BotaoCarregado = hit.collider.gameObject;
                    ClickProblem = true;

                    if (hit.collider.gameObject.name == "Hometry")
                    {
                        // Home, repeat and next press only once the tutorial is finished, except
                        // on the level menu where they always press.
                        if (Tutorials.TutorialFinished || SceneManager.GetActiveScene().name == "Level Menu")
                        {
                            NomeBotaoCarregado = "Hometry";
                            BotaoCarregado.GetComponent<Animation>().Play("Press");
                        }
                    }
                    else if (hit.collider.gameObject.name == "Home2")
                    {
                        if (Tutorials.TutorialFinished || SceneManager.GetActiveScene().name == "Level Menu")
                        {
                            NomeBotaoCarregado = "Home2";
                            BotaoCarregado.GetComponent<Animation>().Play("Press");
                        }
                    }
                    else if (hit.collider.gameObject.name == "Repeattry")
                    {
                        if (Tutorials.TutorialFinished || SceneManager.GetActiveScene().name == "Level Menu")
                        {
                            NomeBotaoCarregado = "Repeattry";
                            BotaoCarregado.GetComponent<Animation>().Play("Press");
                        }
                    }
                    else if (hit.collider.gameObject.name == "Repeat2")
                    {
                        if (Tutorials.TutorialFinished || SceneManager.GetActiveScene().name == "Level Menu")
                        {
                            NomeBotaoCarregado = "Repeat2";
                            BotaoCarregado.GetComponent<Animation>().Play("Press");
                        }
                    }
                    else if (hit.collider.gameObject.name == "Nexttry")
                    {
                        if (Tutorials.TutorialFinished || SceneManager.GetActiveScene().name == "Level Menu")
                        {
                            NomeBotaoCarregado = "Nexttry";
                            BotaoCarregado.GetComponent<Animation>().Play("Press");
                        }
                    }
                    else if (hit.collider.gameObject.name == "Continue2")
                    {
                        // The object is Continue2 but the stored name is "Continue", which is what
                        // the slide-off and release code compare.
                        NomeBotaoCarregado = "Continue";
                        BotaoCarregado.GetComponent<Animation>().Play("Press");
                    }
                    else if (hit.collider.gameObject.name == "Gemtry")
                    {
                        // Gemtry and Crystaltry press with no tutorial test, so they work during a
                        // tutorial as well.
                        NomeBotaoCarregado = "Gemtry";
                        BotaoCarregado.GetComponent<Animation>().Play("Press");
                    }
                    else if (hit.collider.gameObject.name == "Crystaltry")
                    {
                        NomeBotaoCarregado = "Crystaltry";
                        BotaoCarregado.GetComponent<Animation>().Play("Press");
                    }
                    else if (hit.collider.gameObject.name == "Close")
                    {
                        NomeBotaoCarregado = "Close";
                        BotaoCarregado.GetComponent<Animation>().Play("Press");
                    }

                }

                // Layer 11 holds the level buttons of the main menu. They use ChangeBack's sprite
                // swap instead of an Animation, and their names must be plain integers because the
                // release parses the name as the level number.
                hit = Physics2D.Raycast(wp, transform.forward, 100, 1 << 11); //main menu button
                if (hit && !ClickProblem && !InOverMenu && !Tutorials.HammerExTutorial)
                {
                    BotaoCarregado = hit.collider.gameObject;
                    BotaoCarregado.GetComponent<ChangeBack>().PressSpriteAndImage();
                    ClickProblem = true;
                    NomeBotaoCarregado = "Main Menu Levels";
                }

                // Layer 19: the two vanish buttons inside the black hole popup press with
                // InOverMenu set, since the popup sets it; any other layer 19 hit is the button
                // that opens the popup and needs no overlay open.
                hit = Physics2D.Raycast(wp, transform.forward, 100, 1 << 19); // menu final
                if (hit && !ClickProblem)
                {
                    BotaoCarregado = hit.collider.gameObject;
                    ClickProblem = true;
                    if (hit.collider.name == "Vanish Normal")
                    {
                        NomeBotaoCarregado = "Vanish Normal";
                        BotaoCarregado.GetComponent<ChangeBack>().PressSpriteAndImage();
                    }
                    else if (hit.collider.name == "Vanish In-App")
                    {
                        NomeBotaoCarregado = "Vanish In-App";
                        BotaoCarregado.GetComponent<ChangeBack>().PressSpriteAndImage();
                    }
                    else if (!InOverMenu && !Tutorials.HammerExTutorial)
                    {
                        NomeBotaoCarregado = "BlackHole";
                        BotaoCarregado.GetComponent<Animation>().Play("Press");
                    }
                }

                // Layer 20 holds the in-app and restore buttons; every hit plays the press clip,
                // but only the listed names are stored for the release.
                hit = Physics2D.Raycast(wp, transform.forward, 100, 1 << 20); // loja de ouro/bananas
                if (hit && !ClickProblem)
                {
                    BotaoCarregado = hit.collider.gameObject;
                    BotaoCarregado.GetComponent<Animation>().Play("Press");
                    ClickProblem = true;
                    if (hit.collider.name == "BUY_IN_APP1")
                    {
                        NomeBotaoCarregado = "BUY_IN_APP1";
                    }
                    else if (hit.collider.name == "BUY_IN_APP2")
                    {
                        NomeBotaoCarregado = "BUY_IN_APP2";
                    }
                    else if (hit.collider.name == "BUY_IN_APP3")
                    {
                        NomeBotaoCarregado = "BUY_IN_APP3";
                    }
                    else if (hit.collider.name == "BUY_HAMMER")
                    {
                        NomeBotaoCarregado = "BUY_HAMMER";
                    }
                    else if (hit.collider.name == "BUY_RemoveAds")
                    {
                        NomeBotaoCarregado = "BUY_RemoveAds";
                    }
                    else if (hit.collider.name == "RestoreInApps")
                    {
                        NomeBotaoCarregado = "RestoreInApps";
                    }
                }

                // Layer 16 mixes game-over and navigation buttons. Unlike the other passes it does
                // not start with !ClickProblem; each button tests it itself, and the pass claims
                // the touch at the end whatever it hit.
                hit = Physics2D.Raycast(wp, transform.forward, 100, 1 << 16); // game Over
                if (hit && !InOverMenu) 
                {
                    BotaoCarregado = hit.collider.gameObject;
                    if (hit.collider.gameObject.name == "ExButton")
                    {
                        // The exhaustion button needs no pending move and a HammerEx of 0; on the
                        // level menu it presses even when an earlier pass claimed the touch.
                        if (MiniFakeLoading.GOTONEXTSCENE == 0 && PlayerPrefs.GetInt("HammerEx", 0) == 0 && (SceneManager.GetActiveScene().name == "Level Menu" || !ClickProblem))
                        {
                            NomeBotaoCarregado = "ExButton";
                            BotaoCarregado.GetComponent<Animation>().Play("Press");
                        }
                    }

                    // Blacksmith and salesman act on touch-down: music, overlay, code, area and
                    // history change now and no name is stored, so the release has nothing to do
                    // for them.
                    if (hit.collider.name == "BlackSmithButton" && MiniFakeLoading.GOTONEXTSCENE == 0)
                    {
                        if (!ClickProblem)
                        {
                            TheHUDManager.GetComponent<AudioSource>().clip = Resources.Load("BgBlackSmith") as AudioClip;
                            TheHUDManager.GetComponent<AudioSource>().Play();

                            FakeLoading.SetActive(true);
                            FakeLoading.transform.position = new Vector3(3.4f, -0.5f, -18);
                            FakeLoading.GetComponent<AudioSource>().Play();
                            MiniFakeLoading.GOTONEXTSCENE = 2;

                            BotaoCarregado.GetComponentInChildren<SpriteRenderer>().sprite = BlackSmithButtonPressed;
                            Scening = 2;
                            // Pushing "Bazar" lets Escape in the new area return to area 1.
                            ListaEcrans.Push("Bazar");
                        }
                    }
                    else if (hit.collider.name == "SalesManButton" && MiniFakeLoading.GOTONEXTSCENE == 0)
                    {
                        if (!ClickProblem)
                        {
                            print("problem");
                            FakeLoading.SetActive(true);
                            FakeLoading.transform.position = new Vector3(-1.8f, -0.5f, -18);
                            FakeLoading.GetComponent<AudioSource>().Play();
                            MiniFakeLoading.GOTONEXTSCENE = 3;

                            BotaoCarregado.GetComponentInChildren<SpriteRenderer>().sprite = SalesManButtonPressed;
                            Scening = 3;
                            ListaEcrans.Push("Bazar");
                        }
                    }

                    // Bazar and the video reward press only when nothing else claimed the touch,
                    // no move is pending (Bazar only) and no exhaustion tutorial runs.
                    if (hit.collider.gameObject.name == "Bazar" && MiniFakeLoading.GOTONEXTSCENE == 0 && !Tutorials.HammerExTutorial && !ClickProblem)
                    {
                        NomeBotaoCarregado = "Bazar";
                        BotaoCarregado.GetComponent<Animation>().Play("Press");
                    }

                    if (hit.collider.gameObject.name == "PublicidadeReward" && !Tutorials.HammerExTutorial && !ClickProblem)
                    {
                        NomeBotaoCarregado = "PublicidadeReward";
                        BotaoCarregado.GetComponent<Animation>().Play("Press");
                    }

                    // Claimed even when no name matched, so no later pass can act on a layer 16
                    // touch.
                    ClickProblem = true;
                }

                // Layer 17 holds the tool buy buttons, MoreBananas and the blacksmith's repair
                // spot. FixHammerClick gets no press clip and no claim here, which leaves it to
                // the play-field loop below, since that loop needs !ClickProblem.
                hit = Physics2D.Raycast(wp, transform.forward, 100, 1 << 17); // bananas (loja)
                if (hit && !ClickProblem && !InOverMenu)
                {
                    BotaoCarregado = hit.collider.gameObject;
                    if (hit.collider.name != "FixHammerClick")
                    {
                        BotaoCarregado.GetComponent<Animation>().Play("Press");
                        ClickProblem = true;
                    }

                    if (hit.collider.gameObject.name == "MoreBananas")
                    {
                        NomeBotaoCarregado = "MoreBananas";
                    }
                    else if (hit.collider.gameObject.name == "Tool1BUY")
                    {
                        NomeBotaoCarregado = "Tool1BUY";
                    }
                    else if (hit.collider.gameObject.name == "Tool2BUY")
                    {
                        NomeBotaoCarregado = "Tool2BUY";
                    }
                    else if (hit.collider.gameObject.name == "Tool3BUY")
                    {
                        NomeBotaoCarregado = "Tool3BUY";
                    }
                    else if (hit.collider.gameObject.name == "Tool4BUY")
                    {
                        NomeBotaoCarregado = "Tool4BUY";
                    }
                }
                // Layer 12 holds the tool buttons. In a level Tool1 presses only while it is not
                // running (Tool1Active <= 0) and stock remains; a refused press just clicks.
                hit = Physics2D.Raycast(wp, transform.forward, 100, 1 << 12); // tool buttons menu final
                if (hit && !InOverMenu && !Tutorials.HammerExTutorial && !ClickProblem)
                {
                    if (hit.collider.gameObject.name == "Tool1")
                    {
                        Scene scene2 = SceneManager.GetActiveScene();
                        if (scene2.name == "Whack The Mole") 
                        {
                            // Level 20 blocks tools until its tutorial ends; such a touch is not
                            // claimed, so later code may still use it.
                            if (LevelManager.CurrentLevelPlaying != 20 || Tutorials.TutorialFinished)
                            {
                                if (HUDManager.Tool1Active <= 0)
                                {
                                    if (HUDManager.Tool1Amout != 0)
                                    {
                                        BotaoCarregado = hit.collider.gameObject;
                                        BotaoCarregado.GetComponent<Animation>().Play("Press");
                                        ClickProblem = true;
                                        NomeBotaoCarregado = "Tool1";
                                    }
                                    else
                                    {
                                        // Out of stock: click sound only, no press and no claim.
                                        GetComponent<AudioSource>().clip = ButtonPressed;
                                        GetComponent<AudioSource>().Play();
                                    }
                                }
                                else
                                {
                                    GetComponent<AudioSource>().clip = ButtonPressed;
                                    GetComponent<AudioSource>().Play();
                                }
                            }
                        }
                        else if (scene2.name == "Level Menu" && PlayerPrefs.GetInt("Tool1", 2) < 2)
                        {
                            // On the level menu and in the Bazar, Tool1 is a shortcut that moves
                            // toward area 3 on release; it presses only while the stored Tool1 is
                            // below 2, and a missing key reads as 2 here, so it does not press.
                            BotaoCarregado = hit.collider.gameObject;
                            BotaoCarregado.GetComponent<Animation>().Play("Press");
                            ClickProblem = true;
                            NomeBotaoCarregado = "Tool1";
                        }
                        else if (scene2.name == "Bazar" && PlayerPrefs.GetInt("Tool1", 2) < 2)
                        {
                            BotaoCarregado = hit.collider.gameObject;
                            BotaoCarregado.GetComponent<Animation>().Play("Press");
                            ClickProblem = true;
                            NomeBotaoCarregado = "Tool1";
                        }
                    }
                    else if (hit.collider.gameObject.name == "Tool2")
                    {
                        Scene scene2 = SceneManager.GetActiveScene();
                        // Tool2 never presses inside a level; on the level menu and in the Bazar
                        // it presses while the stored float is below 2, with a missing key reading
                        // as 0.
                        if (scene2.name == "Level Menu" && PlayerPrefs.GetFloat("Tool2", 0) < 2)
                        {
                            BotaoCarregado = hit.collider.gameObject;
                            BotaoCarregado.GetComponent<Animation>().Play("Press");
                            ClickProblem = true;
                            NomeBotaoCarregado = "Tool2";
                        }
                        else if (scene2.name == "Bazar" && PlayerPrefs.GetFloat("Tool2", 0) < 2)
                        {
                            BotaoCarregado = hit.collider.gameObject;
                            BotaoCarregado.GetComponent<Animation>().Play("Press");
                            ClickProblem = true;
                            NomeBotaoCarregado = "Tool2";
                        }
                    }
                }
            }

            // Every beginning touch, up to the first ten, goes to the play field when no button
            // pass claimed it: mobs, the hammer and net buttons and the repair spot. Touch 0
            // reaches here only if its press phase left ClickProblem false; other touches read
            // whatever the flag holds.
            for (int i = 0; i < Input.touchCount && i < 10; i++)//Forest - other stuffs
            {
                if (Input.GetTouch(i).phase == TouchPhase.Began && !ClickProblem)
                {
                    Vector3 wp = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, -20));
                    if (!HUDManager.InPause) //to check all touch and FixHammerClick to make it work ---- (0f || hud manager)
                    {
                        // Layer 8 holds the mobs; on level 25 they ignore taps until its tutorial
                        // is finished.
                        RaycastHit2D hit = Physics2D.Raycast(wp, transform.forward, 100, 1 << 8);
                        if (hit)
                        {
                            if (LevelManager.CurrentLevelPlaying != 25 || Tutorials.TutorialFinished)
                            {
                                // A bomb is removed through its own DestroyAnim and never gets
                                // ClicarCenas.
                                if (hit.transform.name == "Bomb(Clone)") //to make the bomb disapeear with the hammer
                                {
                                    hit.transform.GetComponent<MiniAnimBomb>().DestroyAnim();
                                }
                                else
                                {
                                    // CurrentLevelPlaying is a float, so the condition holds only
                                    // when the level value equals 0.5.
                                    if (LevelManager.CurrentLevelPlaying == 0.5f && !GameEngine.HammerInHand) //minus bananas
                                    {
                                        TheTutorials.MinusBananas();
                                    }

                                    if (LevelManager.CurrentLevelPlaying == 15 && hit.collider.name == "SSmallRock(Clone)") //faiscas 15
                                    {
                                        // Spark at a random offset around the rock, within 0.5 in
                                        // x and y for small rocks and 2 by 1.5 for big ones, at z
                                        // -7, turned by a whole number of degrees from 0 to 359,
                                        // since the int overload of Random.Range excludes its
                                        // maximum.
                                        float r = UnityEngine.Random.Range(-0.5f, 0.5f);
                                        float h = UnityEngine.Random.Range(-0.5f, 0.5f);
                                        float t = UnityEngine.Random.Range(0, 360);
                                        Instantiate(SmallHammerSpark, new Vector3(hit.transform.position.x + r, hit.transform.position.y + h, -7), Quaternion.Euler(0, 0, t));
                                    }
                                    else if (LevelManager.CurrentLevelPlaying == 15 && hit.collider.name == "BBigRock(Clone)") //faiscas 15
                                    {
                                        float r = UnityEngine.Random.Range(-2f, 2f);
                                        float h = UnityEngine.Random.Range(-1.5f, 1.5f);
                                        float t = UnityEngine.Random.Range(0, 360);
                                        Instantiate(HammerSpark, new Vector3(hit.transform.position.x + r, hit.transform.position.y + h, -7), Quaternion.Euler(0, 0, t));
                                    }

                                    // Every mob but the bomb receives the tap through its
                                    // Animacao.ClicarCenas.
                                    hit.collider.gameObject.GetComponent<Animacao>().ClicarCenas();
                                }
                            }
                        }

                        // Layer 9 is the hammer button. A touch selects the hammer if the net was
                        // selected and restarts the storm charge at 1 even when the hammer was
                        // already in hand; on level 20 neither happens before its tutorial ends.
                        hit = Physics2D.Raycast(wp, transform.forward, 100, 1 << 9); // martelo
                        if (hit)
                        {
                            if (LevelManager.CurrentLevelPlaying != 20 || Tutorials.TutorialFinished) //para o modo chama, n deixar martelar
                            {
                                if (!GameEngine.HammerInHand)
                                {
                                    GetComponent<AudioSource>().clip = ButtonPressed;
                                    GetComponent<AudioSource>().Play();
                                    GameEngine.HammerInHand = true;
                                    Hammer.sprite = ButtonOn;
                                    Net.sprite = ButtonOff;
                                    Hammer.GetComponent<Animation>().Play("ButtonChangeScale");
                                    Hammer.GetComponent<Animation>().Rewind();
                                }
                                PreparingLightingStorm = 1;
                            }
                        }

                        // Layer 10 is the net button, locked on level 9 until its tutorial ends.
                        // Selecting it leaves the storm charge alone; a later hold on it is what
                        // builds the charge.
                        hit = Physics2D.Raycast(wp, transform.forward, 100, 1 << 10); // rede
                        if (hit)
                        {
                            if (LevelManager.CurrentLevelPlaying != 9 || Tutorials.TutorialFinished) //para o modo chama, n deixar martelar
                            {
                                if (GameEngine.HammerInHand)
                                {
                                    GetComponent<AudioSource>().clip = ButtonPressed;
                                    GetComponent<AudioSource>().Play();
                                    GameEngine.HammerInHand = false;
                                    Hammer.sprite = ButtonOff;
                                    Net.sprite = ButtonOn;
                                    Net.GetComponent<Animation>().Play("ButtonChangeScale");
                                    Net.GetComponent<Animation>().Rewind();
                                }
                            }
                        }

                        // Repair spot, only for touch 0 and only while PlayerPrefs "HammerRecover"
                        // is above 0, a missing key reading as 1800.
                        hit = Physics2D.Raycast(wp, transform.forward, 100, 1 << 17); // consertar o martelo
                        if (hit && hit.collider.gameObject.name == "FixHammerClick" && i <= 0 && PlayerPrefs.GetFloat("HammerRecover", 1800) > 0)
                        {
                            // With bananas, the price depends on progress (see DiscountBananas),
                            // and every tap shortens TimeToRecover by 10 and plays the
                            // blacksmith's hand, hit sound and spark.
                            if (PlayerPrefs.GetInt("TotalBananas", 0) > 0)
                            {
                                if (PlayerPrefs.GetInt("CurrentLevelToPass", 0) >= 14)
                                {
                                    // The total is written first and both HUD counters are read
                                    // back from PlayerPrefs; MinusBanana marks the loss at the
                                    // fixed point (2, 2, -2).
                                    PlayerPrefs.SetInt("TotalBananas", PlayerPrefs.GetInt("TotalBananas", 0) - 1);
                                    TheHUDManager.TotalBananasText.text = PlayerPrefs.GetInt("TotalBananas", 0).ToString();
                                    TheHUDManager.TotalBananasText2.text = PlayerPrefs.GetInt("TotalBananas", 0).ToString();

                                    Instantiate(MinusBanana, new Vector3(2, 2, -2), Quaternion.identity);
                                }
                                else if(DiscountBananas)
                                {
                                    PlayerPrefs.SetInt("TotalBananas", PlayerPrefs.GetInt("TotalBananas", 0) - 1);
                                    TheHUDManager.TotalBananasText.text = PlayerPrefs.GetInt("TotalBananas", 0).ToString();
                                    TheHUDManager.TotalBananasText2.text = PlayerPrefs.GetInt("TotalBananas", 0).ToString();
                                    DiscountBananas = false;

                                    Instantiate(MinusBanana, new Vector3(2, 2, -2), Quaternion.identity);
                                }
                                else
                                {
                                    // First of a pair below level 14: this tap is free and the
                                    // next one pays.
                                    DiscountBananas = true;
                                }


                                TheHUDManager.TimeToRecover = TheHUDManager.TimeToRecover - 10;

                                BlackSmithHand.GetComponent<Animation>()["BlackSmithHand"].time = 25;

                                // Range(0, 2) with ints returns 0 or 1, so the two hit sounds come
                                // up evenly.
                                int r = UnityEngine.Random.Range(0, 2);
                                if (r == 0)
                                {
                                    BlackSmithForAudio.clip = BlackSmithHammerHit1;
                                    BlackSmithForAudio.Play();
                                }
                                else if (r == 1)
                                {
                                    BlackSmithForAudio.clip = BlackSmithHammerHit2;
                                    BlackSmithForAudio.Play();
                                }

                                // Spark at a random point, x from -1.5 to 2 and y from -2.5 to -1
                                // (the float Range includes both ends), whatever the touch
                                // position.
                                float sparkX = UnityEngine.Random.Range(-1.5f, 2f);
                                float sparkY = UnityEngine.Random.Range(-2.5f, -1f);
                                float t = UnityEngine.Random.Range(0, 360);
                                Instantiate(HammerSpark, new Vector3(sparkX, sparkY, -2), Quaternion.Euler(0, 0, t));
                            }
                            else
                            {
                                // No bananas: error sound and both counters flash through
                                // MiniRedBanana; the recovery time is left as it is.
                                GetComponent<AudioSource>().clip = Error;
                                GetComponent<AudioSource>().Play();
                                TheHUDManager.TotalBananasText.gameObject.GetComponent<MiniRedBanana>().DoTheRedBanana();
                                TheHUDManager.TotalBananasText2.gameObject.GetComponent<MiniRedBanana>().DoTheRedBanana();
                            }
                        }
                    }
                }
            }

            // Storm pass: every touch up to the tenth that rests or moves on the net button
            // charges the storm, once PlayerPrefs "ToolsDiscovered" is at least 2.
            for (int i = 0; i < Input.touchCount && i < 10; i++)
            {
                if (Input.GetTouch(i).phase == TouchPhase.Moved || Input.GetTouch(i).phase == TouchPhase.Stationary)
                {
                    if (PlayerPrefs.GetInt("ToolsDiscovered", 0) >= 2)
                    {
                        Vector3 wp = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, -20));

                        RaycastHit2D hit = Physics2D.Raycast(wp, transform.forward, 100, 1 << 10); // rede
                        if (hit)
                        {
                            if (LevelManager.CurrentLevelPlaying != 9 || Tutorials.TutorialFinished) //se for enxada:
                            {
                                // The charge only grows from 1, so a hammer touch must come first.
                                // Tool2 stock is read from the HUD text, so the shown one-decimal
                                // value must be above 0, not the stored float.
                                if (float.Parse(TheHUDManager.Tool2.text) > 0 && PreparingLightingStorm >= 1)
                                {
                                    PreparingLightingStorm += Time.deltaTime;
                                    ThunderCloud.StormUp = true;
                                }
                                // At 1.5 the storm strikes every eligible mob at once; this test
                                // does not read Tool2 itself.
                                if (PreparingLightingStorm >= 1.5f)
                                {
                                    // sair counts struck mobs, but only whether it ends above 0 is
                                    // used, so a storm costs the same however many mobs it hits.
                                    int sair = 0;
                                    for (int e = 0; e < GameEngine.BuracosMobs.Length; e++)
                                    {
                                        // Skips empty hole slots, mobs whose collider is disabled
                                        // or inactive, and this object itself.
                                        if (GameEngine.BuracosMobs[e] != null && GameEngine.BuracosMobs[e].GetComponent<BoxCollider2D>().isActiveAndEnabled && GameEngine.BuracosMobs[e] != this.gameObject)
                                        {
                                            Animacao animScript;
                                            // A Triple Banana keeps its Animacao on a child, so it
                                            // is found with GetComponentInChildren, and that
                                            // child's collider is tested again below.
                                            if (GameEngine.BuracosMobs[e].name == "Triple Banana(Clone)")
                                            {
                                                animScript = GameEngine.BuracosMobs[e].GetComponentInChildren<Animacao>();
                                            }
                                            else
                                            {
                                                animScript = GameEngine.BuracosMobs[e].GetComponent<Animacao>();
                                            }

                                            if (animScript.GetComponent<BoxCollider2D>().isActiveAndEnabled)
                                            {
                                                // Only a mob whose hole state in GameEngine.Buracos,
                                                // indexed by its Posicao, is one of the listed
                                                // values is struck; both lists lead to the same
                                                // strike, and any other state leaves the mob alone.
                                                if (GameEngine.Buracos[animScript.Posicao] == 1 || GameEngine.Buracos[animScript.Posicao] == 3 || GameEngine.Buracos[animScript.Posicao] == 7 || GameEngine.Buracos[animScript.Posicao] == 9 || GameEngine.Buracos[animScript.Posicao] == -4 || GameEngine.Buracos[animScript.Posicao] == -5 || GameEngine.Buracos[animScript.Posicao] == 6)
                                                {
                                                    // Range(1, 3) with ints gives 1 or 2, picking one of
                                                    // the two thunder prefabs, placed at the mob's x and
                                                    // y with z lowered by 5 and rotated -90 about x.
                                                    int rand = UnityEngine.Random.Range(1, 3);
                                                    if (rand == 1)
                                                    {
                                                        Instantiate(ThunderPrefab, new Vector3(animScript.transform.position.x, animScript.transform.position.y, animScript.transform.position.z - 5), Quaternion.Euler(-90, 0, 0));
                                                    }
                                                    else
                                                    {
                                                        Instantiate(ThunderPrefab2, new Vector3(animScript.transform.position.x, animScript.transform.position.y, animScript.transform.position.z - 5), Quaternion.Euler(-90, 0, 0));
                                                    }

                                                    // The flag is set before ClicarCenas, so that the
                                                    // mob's own click logic can tell a storm hit from a
                                                    // tap, and cleared after it, so a later tap on a mob
                                                    // that survived the strike is a tap again.
                                                    animScript.LightningStormHit = true;
                                                    animScript.ClicarCenas(); //fazer o auto desaparecer do tipoBomba
                                                    animScript.LightningStormHit = false;

                                                    sair++;
                                                }
                                                else if (GameEngine.Buracos[animScript.Posicao] == 2 || GameEngine.Buracos[animScript.Posicao] == 4 || GameEngine.Buracos[animScript.Posicao] == 8 || GameEngine.Buracos[animScript.Posicao] == -2 || GameEngine.Buracos[animScript.Posicao] == -3)
                                                {
                                                    int rand = UnityEngine.Random.Range(1, 3);
                                                    if (rand == 1)
                                                    {
                                                        Instantiate(ThunderPrefab, new Vector3(animScript.transform.position.x, animScript.transform.position.y, animScript.transform.position.z - 5), Quaternion.Euler(-90, 0, 0));
                                                    }
                                                    else
                                                    {
                                                        Instantiate(ThunderPrefab2, new Vector3(animScript.transform.position.x, animScript.transform.position.y, animScript.transform.position.z - 5), Quaternion.Euler(-90, 0, 0));
                                                    }

                                                    animScript.LightningStormHit = true;
                                                    animScript.ClicarCenas(); //fazer o auto desaparecer do tipoBomba
                                                    animScript.LightningStormHit = false;

                                                    sair++;
                                                }
                                            }
                                        }
                                    }

                                    // Tool2 is only charged when the storm struck at least one
                                    // mob.
                                    if (sair > 0)
                                    {
                                        // Each such storm costs 0.05, so one whole unit pays for
                                        // twenty. On level 13 or 25 in mode 2 only the in-memory
                                        // HUDManager.Tool2Amout drops and PlayerPrefs is
                                        // untouched; elsewhere the stored value drops and the HUD
                                        // is read back from it.
                                        if ((LevelManager.CurrentLevelPlaying != 13 || LevelManager.InGemorCrystalMode != 2) && (LevelManager.CurrentLevelPlaying != 25 || LevelManager.InGemorCrystalMode != 2)) //numero infinito nas pedras do modo cristal 13
                                        {
                                            PlayerPrefs.SetFloat("Tool2", PlayerPrefs.GetFloat("Tool2", 0) - 0.05f);
                                            HUDManager.Tool2Amout = PlayerPrefs.GetFloat("Tool2", 0);
                                            TheHUDManager.Tool2.text = PlayerPrefs.GetFloat("Tool2", 0).ToString("F1");
                                        }
                                        else
                                        {
                                           HUDManager.Tool2Amout -= 0.05f;
                                           TheHUDManager.Tool2.text = HUDManager.Tool2Amout.ToString("F1");
                                        }   
                                    }

                                    PreparingLightingStorm = 1.25f; //used to reset the script but wait a little time to look like two hits

                                    // On level 25 in mode 0, a storm during tutorial step 1
                                    // advances the tutorial, with the same FastRead split as the
                                    // tutorial taps.
                                    if (LevelManager.CurrentLevelPlaying == 25 && LevelManager.InGemorCrystalMode == 0 && !Tutorials.TutorialFinished && Tutorials.Tutorial == 1)
                                    {
                                        if (TheTutorials.FastRead == 1 || TheTutorials.FastRead == 0)
                                        {
                                            Tutorials.Tutorial++;
                                            TheTutorials.NextTutorial();
                                        }
                                        else
                                        {
                                            TheTutorials.NextTutorial();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Slide-off for touch 0: a held button is let go without acting once the finger is
            // over no collider of that button's layer. The test is by layer, not by object, so
            // sliding onto another button of the same layer keeps the first one held and it still
            // fires on release.
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                Vector3 wp = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, -20));

                if (NomeBotaoCarregado == "Sound" || NomeBotaoCarregado == "Pause" || NomeBotaoCarregado == "Options" || NomeBotaoCarregado == "PT" || NomeBotaoCarregado == "EN")
                {
                    RaycastHit2D des = Physics2D.Raycast(wp, transform.forward, 100, 1 << 13);
                    if (!des)
                    {
                        print("EN ou PT");
                        BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                        NomeBotaoCarregado = string.Empty;
                    }
                }

                if (NomeBotaoCarregado == "Hometry" || NomeBotaoCarregado == "Repeattry" || NomeBotaoCarregado == "Nexttry")
                {
                    RaycastHit2D des = Physics2D.Raycast(wp, transform.forward, 100, 1 << 24);
                    if (!des)
                    {
                        BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                        NomeBotaoCarregado = string.Empty;
                    }
                }
                else if (NomeBotaoCarregado == "Home2" || NomeBotaoCarregado == "Repeat2" || NomeBotaoCarregado == "Continue" || NomeBotaoCarregado == "Gemtry" || NomeBotaoCarregado == "Crystaltry" || NomeBotaoCarregado == "Close")
                {
                    RaycastHit2D des = Physics2D.Raycast(wp, transform.forward, 100, 1 << 24);
                    if (!des)
                    {
                        BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                        NomeBotaoCarregado = string.Empty;
                    }
                }

                else if (NomeBotaoCarregado == "Main Menu Levels")
                {
                    // Level buttons are let go through ChangeBack, matching how they were pressed.
                    RaycastHit2D des = Physics2D.Raycast(wp, transform.forward, 100, 1 << 11);
                    if (!des)
                    {
                        BotaoCarregado.GetComponent<ChangeBack>().UnpressSpriteAndImage(); //tem que ser o sprite e nao o menu inteirinho
                        NomeBotaoCarregado = string.Empty;
                    }
                }

                else if (NomeBotaoCarregado == "Vanish Normal" || NomeBotaoCarregado == "Vanish In-App")
                {
                    // The vanish buttons also use ChangeBack, while the BlackHole button on the
                    // same layer uses its Animation.
                    RaycastHit2D des = Physics2D.Raycast(wp, transform.forward, 100, 1 << 19);
                    if (!des)
                    {
                        BotaoCarregado.GetComponent<ChangeBack>().UnpressSpriteAndImage();
                        NomeBotaoCarregado = string.Empty;
                    }
                }
                else if (NomeBotaoCarregado == "BlackHole")
                {
                    RaycastHit2D des = Physics2D.Raycast(wp, transform.forward, 100, 1 << 19);
                    if (!des)
                    {
                        BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                        NomeBotaoCarregado = string.Empty;
                    }
                }
                else if (NomeBotaoCarregado == "BUY_IN_APP1" || NomeBotaoCarregado == "BUY_IN_APP2" || NomeBotaoCarregado == "BUY_IN_APP3" || NomeBotaoCarregado == "BUY_HAMMER" || NomeBotaoCarregado == "RestoreInApps" || NomeBotaoCarregado == "BUY_RemoveAds")
                {
                    RaycastHit2D des = Physics2D.Raycast(wp, transform.forward, 100, 1 << 20);
                    if (!des)
                    {
                        BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                        NomeBotaoCarregado = string.Empty;
                    }
                }
                else if (NomeBotaoCarregado == "ExButton" || NomeBotaoCarregado == "Bazar" || NomeBotaoCarregado == "PublicidadeReward")
                {
                    RaycastHit2D des = Physics2D.Raycast(wp, transform.forward, 100, 1 << 16);
                    if (!des)
                    {
                        BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                        NomeBotaoCarregado = string.Empty;
                    }
                }
                else if (NomeBotaoCarregado == "Tool1BUY" || NomeBotaoCarregado == "Tool2BUY" || NomeBotaoCarregado == "Tool3BUY" || NomeBotaoCarregado == "Tool4BUY" || NomeBotaoCarregado == "MoreBananas")
                {
                    RaycastHit2D des = Physics2D.Raycast(wp, transform.forward, 100, 1 << 17);
                    if (!des)
                    {
                        BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                        NomeBotaoCarregado = string.Empty;
                    }
                }
                else if (NomeBotaoCarregado == "Tool1" || NomeBotaoCarregado == "Tool2" || NomeBotaoCarregado == "Tool3" || NomeBotaoCarregado == "Tool4")
                {
                    RaycastHit2D des = Physics2D.Raycast(wp, transform.forward, 100, 1 << 12);
                    if (!des)
                    {
                        BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                        NomeBotaoCarregado = string.Empty;
                    }
                }
            }

            // Whenever a touch ends or is canceled over the hammer or net button, the charge
            // returns to 0 and the cloud stops; a touch lifted elsewhere keeps the charge. Only a
            // level whose Start created the cloud runs this.
            if (ThunderCloud != null) //if the ThunderCloud is active
            {
                for (int i = 0; i < Input.touchCount && i < 10; i++)
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Canceled || Input.GetTouch(i).phase == TouchPhase.Ended)
                    {
                        Vector3 wp = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, -20));
                        RaycastHit2D hit = Physics2D.Raycast(wp, transform.forward, 100, 1 << 9);
                        if (hit)
                        {
                            PreparingLightingStorm = 0;
                            ThunderCloud.StormUp = false;
                        }

                        hit = Physics2D.Raycast(wp, transform.forward, 100, 1 << 10);
                        if (hit)
                        {
                            PreparingLightingStorm = 0;
                            ThunderCloud.StormUp = false;
                        }
                    }
                }
            }

            // Release for touch 0: the held name picks one action. Each branch plays UnPress and
            // clears the name first, so the action runs once per press.
            if (Input.GetTouch(0).phase == TouchPhase.Canceled || Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                // Each release of a held button sends one hit with its name through
                // GoogleAnalytics.Client, whether or not a branch below acts.
                if (NomeBotaoCarregado != string.Empty && NomeBotaoCarregado != null)
                {
                    GoogleAnalytics.Client.SendEventHit(Application.productName, "Botoes", NomeBotaoCarregado, 1, true);
                }

                // Sound and Pause hand their work to the HUD (SetSom, SetPause) after the click.
                if (NomeBotaoCarregado == "Sound")
                {
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    GetComponent<AudioSource>().clip = ButtonPressed;
                    GetComponent<AudioSource>().Play();
                    TheHUDManager.SetSom();
                }
                else if (NomeBotaoCarregado == "Pause")
                {
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    GetComponent<AudioSource>().clip = ButtonPressed;
                    GetComponent<AudioSource>().Play();
                    TheHUDManager.SetPause();
                }
                else if (NomeBotaoCarregado == "Options")
                {
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    GetComponent<AudioSource>().clip = ButtonPressed;
                    GetComponent<AudioSource>().Play();

                    // Opens the options popup with InOverMenu set; PT and EN still press because
                    // their block skips that test. The current language's button keeps full alpha
                    // and the other is dimmed to alpha 100 of 255.
                    InOverMenu = true;
                    GameObject optionsMenu = Instantiate(OptionsMenuPrefab); //c# way
                    if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                    {
                        optionsMenu.transform.FindChild("Text").GetComponent<TextMesh>().text = "Idioma";
                        optionsMenu.transform.FindChild("Text (1)").GetComponent<TextMesh>().text = "Idioma";

                        optionsMenu.transform.FindChild("EN").FindChild("Button").GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 100);
                    }
                    else
                    {
                        optionsMenu.transform.FindChild("PT").FindChild("Button").GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 100);
                    }
                }
                else if (NomeBotaoCarregado == "PT")
                {
                    // Saves the choice, then recolours both language buttons and relabels the
                    // popup through the pressed button's parent, so PT, EN, Text and Text (1) must
                    // stay siblings in the options prefab. Only the current scene is refreshed:
                    // the level menu through LevelManager.Traduzir, the Bazar's lifetime hammer
                    // label directly.
                    PlayerPrefs.SetString("Language", "Portuguese");
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    GetComponent<AudioSource>().clip = ButtonPressed;
                    GetComponent<AudioSource>().Play();

                    BotaoCarregado.transform.FindChild("Button").GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                    BotaoCarregado.transform.parent.FindChild("EN").FindChild("Button").GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 100);
                    BotaoCarregado.transform.parent.FindChild("Text").GetComponent<TextMesh>().text = "Idioma";
                    BotaoCarregado.transform.parent.FindChild("Text (1)").GetComponent<TextMesh>().text = "Idioma";

                    Scene scene1 = SceneManager.GetActiveScene();
                    if (scene1.name == "Level Menu")
                    {
                        GameObject.Find("LevelManager").GetComponent<LevelManager>().Traduzir();
                    }
                    else if (scene1.name == "Bazar")
                    {
                        LifetimeHammer_Button.text = "Martelo vitalício ?";
                    }
                }
                else if (NomeBotaoCarregado == "EN")
                {
                    // Mirror of the PT branch with the English texts.
                    PlayerPrefs.SetString("Language", "English");
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    GetComponent<AudioSource>().clip = ButtonPressed;
                    GetComponent<AudioSource>().Play();

                    BotaoCarregado.transform.FindChild("Button").GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                    BotaoCarregado.transform.parent.FindChild("PT").FindChild("Button").GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 100);
                    BotaoCarregado.transform.parent.FindChild("Text").GetComponent<TextMesh>().text = "Language";
                    BotaoCarregado.transform.parent.FindChild("Text (1)").GetComponent<TextMesh>().text = "Language";

                    Scene scene1 = SceneManager.GetActiveScene();
                    if (scene1.name == "Level Menu")
                    {
                        GameObject.Find("LevelManager").GetComponent<LevelManager>().Traduzir();
                    }
                    else if (scene1.name == "Bazar")
                    {
                        LifetimeHammer_Button.text = "Lifetime Hammer ?";
                    }
                }
                else if (NomeBotaoCarregado == "Hometry")
                {
                    // The analytics label names mode 0 Normal, 1 Time Attack and 2 Challenge, with
                    // level number and StarsDone; another mode value sends nothing but still goes
                    // home.
                    if(LevelManager.InGemorCrystalMode == 0)
                    {
                        Analytics.CustomEvent("Level Home", new Dictionary<string, object>
                  {{ "Level Home", "Level " + LevelManager.CurrentLevelPlaying + " Normal Mode with " + LevelManager.StarsDone + " stars" }});
                    }
                    else if(LevelManager.InGemorCrystalMode == 1)
                    {
                        Analytics.CustomEvent("Level Home", new Dictionary<string, object>
                  {{ "Level Home", "Level " + LevelManager.CurrentLevelPlaying + " Time Attack Mode with " + LevelManager.StarsDone + " stars" }});
                    }
                    else if (LevelManager.InGemorCrystalMode == 2)
                    {
                        Analytics.CustomEvent("Level Home", new Dictionary<string, object>
                  {{ "Level Home", "Level " + LevelManager.CurrentLevelPlaying + " Challenge Mode with " + LevelManager.StarsDone + " stars" }});
                    }


                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    GameObject loading = Instantiate(LoadingPrefab);
                    if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                    {
                        loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1);
                        loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";
                    }

                    SceneManager.LoadScene("Level Menu");
                }
                else if (NomeBotaoCarregado == "Home2")
                {
                    // Home2 goes to the level menu like Hometry, without analytics.
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    GameObject loading = Instantiate(LoadingPrefab);
                    if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                    {
                        loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1);
                        loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";
                    }
                        SceneManager.LoadScene("Level Menu");
                }
                else if (NomeBotaoCarregado == "Repeattry")
                {
                    if (LevelManager.InGemorCrystalMode == 0)
                    {
                        Analytics.CustomEvent("Level Repeat", new Dictionary<string, object>
                  {{ "Level Repeat", "Level " + LevelManager.CurrentLevelPlaying + " Normal Mode with " + LevelManager.StarsDone + " stars" }});
                    }
                    else if (LevelManager.InGemorCrystalMode == 1)
                    {
                        Analytics.CustomEvent("Level Repeat", new Dictionary<string, object>
                  {{ "Level Repeat", "Level " + LevelManager.CurrentLevelPlaying + " Time Attack Mode with " + LevelManager.StarsDone + " stars" }});
                    }
                    else if (LevelManager.InGemorCrystalMode == 2)
                    {
                        Analytics.CustomEvent("Level Repeat", new Dictionary<string, object>
                  {{ "Level Repeat", "Level " + LevelManager.CurrentLevelPlaying + " Challenge Mode with " + LevelManager.StarsDone + " stars" }});
                    }

                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    // A HammerEx above 0, with a missing key counting as 1000, reloads the current
                    // scene by build index; at 0 HammerExTutorial is raised and the level menu
                    // loads instead.
                    if (PlayerPrefs.GetInt("HammerEx", 1000) > 0)
                    {
                        GameObject loading = Instantiate(LoadingPrefab);
                        if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                        {
                            loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1);
                            loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";
                        }
                        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
                    }
                    else
                    {
                        Tutorials.HammerExTutorial = true;
                        GameObject loading = Instantiate(LoadingPrefab);
                        if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                        {
                            loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1);
                            loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";
                        }
                        SceneManager.LoadScene("Level Menu");
                    }
                }
                else if (NomeBotaoCarregado == "Repeat2")
                {
                    // Repeat2 matches Repeattry apart from the analytics event.
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    if (PlayerPrefs.GetInt("HammerEx", 1000) > 0)
                    {
                        GameObject loading = Instantiate(LoadingPrefab);
                        if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                        {
                            loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1);
                            loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";
                        }
                        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
                    }
                    else
                    {
                        Tutorials.HammerExTutorial = true;
                        GameObject loading = Instantiate(LoadingPrefab);
                        if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                        {
                            loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1);
                            loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";
                        }
                        SceneManager.LoadScene("Level Menu");
                    }
                }
                else if (NomeBotaoCarregado == "Nexttry")
                {
                    // Next level. In a level, levels 15 and 30 go to the Storyline scene with
                    // PlayStoryline 1 or 2 and skip the HammerEx test; otherwise HammerEx decides
                    // as for repeat.
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    Scene scene1 = SceneManager.GetActiveScene();
                    if (scene1.name == "Whack The Mole")
                    {
                        if (LevelManager.CurrentLevelPlaying == 15)
                        {
                            MiniStoryline.PlayStoryline = 1;
                            SceneManager.LoadScene("Storyline");
                        }
                        else if (LevelManager.CurrentLevelPlaying == 30)
                        {
                            MiniStoryline.PlayStoryline = 2;
                            SceneManager.LoadScene("Storyline");
                        }
                        else if (PlayerPrefs.GetInt("HammerEx", 1000) > 0)
                        {
                            // Level 10 with no black hole passed, and level 25 with exactly one,
                            // stop at the level menu with StartWithBlackHole set. Example: after
                            // level 10 with BlackHolesPassed 0 the popup shows; once Vanish Normal
                            // raises it to 1, level 10 goes on normally and level 25 shows it
                            // next.
                            if (LevelManager.CurrentLevelPlaying == 10 && PlayerPrefs.GetInt("BlackHolesPassed", 0) == 0)
                            {
                                StartWithBlackHole = true;
        
                                GameObject loading = Instantiate(LoadingPrefab);
                                if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                                {
                                    loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1);
                                    loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";
                                }
                                SceneManager.LoadScene("Level Menu");
                            }
                            else if(LevelManager.CurrentLevelPlaying == 25 && PlayerPrefs.GetInt("BlackHolesPassed", 0) == 1)
                            {
                                StartWithBlackHole = true;

                                GameObject loading = Instantiate(LoadingPrefab);
                                if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                                {
                                    loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1);
                                    loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";
                                }
                                SceneManager.LoadScene("Level Menu");
                            }
                            else
                            {
                                // Otherwise the static level number rises by one, the mode returns
                                // to 0 and the same scene reloads, where Start reads the new
                                // level.
                                LevelManager.CurrentLevelPlaying++;
                                LevelManager.InGemorCrystalMode = 0;

                                GameObject loading = Instantiate(LoadingPrefab);
                                if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                                {
                                    loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1);
                                    loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";
                                }
                                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
                            }
                        }
                        else
                        {
                            // With no hammer uses left, the level menu loads with HammerExTutorial
                            // raised instead of the next level.
                            Tutorials.HammerExTutorial = true;
                            GameObject loading = Instantiate(LoadingPrefab);
                            if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                            {
                                loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1);
                                loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";
                            }
                            SceneManager.LoadScene("Level Menu");
                        }
                    }
                    else if (PlayerPrefs.GetInt("HammerEx", 1000) > 0)
                    {
                        // Outside a level, next means play: Whack The Mole loads with the level
                        // and mode already in LevelManager. Without hammer uses the card, two
                        // levels above the button, is destroyed, the exhaustion tutorial starts
                        // and InOverMenu is cleared.
                        GameObject loading = Instantiate(LoadingPrefab);
                        if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                        {
                            loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1);
                            loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";
                        }
                        SceneManager.LoadScene("Whack The Mole");
                    }
                    else
                    {
                        GetComponent<AudioSource>().clip = ButtonPressed;
                        GetComponent<AudioSource>().Play();
                        Destroy(BotaoCarregado.transform.parent.parent.gameObject);
                        TheTutorials.HammerExhaustionTutorial();
                        InOverMenu = false;
                    }
                }
                else if (NomeBotaoCarregado == "Continue")
                {
                    // Continue calls SetPause, the call the Pause button uses, and destroys the
                    // pause popup, the button's parent.
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    GetComponent<AudioSource>().clip = ButtonPressed;
                    GetComponent<AudioSource>().Play();
                    TheHUDManager.SetPause();
                    // Until touch 0 next begins, other beginning touches now skip the play-field
                    // loop.
                    ClickProblem = true;
                    Destroy(BotaoCarregado.transform.parent.gameObject);
                }
                else if (NomeBotaoCarregado == "Gemtry")
                {
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    Scene scene1 = SceneManager.GetActiveScene();
                    if (scene1.name == "Whack The Mole")
                    {
                        // Gem retry marks the tutorial finished, then sets mode 1 and reloads,
                        // with the same HammerEx fallback to the level menu as repeat.
                        Tutorials.TutorialFinished = true; //para n aparecer um tuturial mais chato ainda

                        if (PlayerPrefs.GetInt("HammerEx", 1000) > 0)
                        {
                            LevelManager.InGemorCrystalMode = 1;
                            GameObject loading = Instantiate(LoadingPrefab);
                            if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                            {
                                loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1);
                                loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";
                            }
                            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
                        }
                        else
                        {
                            Tutorials.HammerExTutorial = true;
                            GameObject loading = Instantiate(LoadingPrefab);
                            if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                            {
                                loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1);
                                loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";
                            }
                            SceneManager.LoadScene("Level Menu");
                        }
                    }
                    else if (PlayerPrefs.GetInt("HammerEx", 1000) > 0)
                    {
                        // From the level menu's card the mode is set first, so the level scene's
                        // Start reads it.
                        LevelManager.InGemorCrystalMode = 1;
                        GameObject loading = Instantiate(LoadingPrefab);
                        if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                        {
                            loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1);
                            loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";
                        }

                        SceneManager.LoadScene("Whack The Mole");
                    }
                    else
                    {
                        GetComponent<AudioSource>().clip = ButtonPressed;
                        GetComponent<AudioSource>().Play();
                        Destroy(BotaoCarregado.transform.parent.parent.gameObject);
                        TheTutorials.HammerExhaustionTutorial();
                        InOverMenu = false;
                    }
                }
                else if (NomeBotaoCarregado == "Crystaltry")
                {
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    Scene scene1 = SceneManager.GetActiveScene();
                    if (scene1.name == "Whack The Mole")
                    {
                        // Crystal retry follows Gemtry with mode 2.
                        Tutorials.TutorialFinished = true; //para n aparecer um tuturial mais chato ainda

                        if (PlayerPrefs.GetInt("HammerEx", 1000) > 0)
                        {
                            LevelManager.InGemorCrystalMode = 2;
                            GameObject loading = Instantiate(LoadingPrefab);
                            if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                            {
                                loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1);
                                loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";
                            }
                            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
                        }
                        else
                        {
                            Tutorials.HammerExTutorial = true;
                            GameObject loading = Instantiate(LoadingPrefab);
                            if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                            {
                                loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1);
                                loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";
                            }
                            SceneManager.LoadScene("Level Menu");
                        }
                    }
                    else if (PlayerPrefs.GetInt("HammerEx", 1000) > 0)
                    {
                        LevelManager.InGemorCrystalMode = 2;
                        GameObject loading = Instantiate(LoadingPrefab);
                        if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                        {
                            loading.transform.FindChild("Text").localScale = new Vector3(0.15f, 0.15f, 1);
                            loading.transform.FindChild("Text").GetComponent<TextMesh>().text = "Carregando";
                        }

                        SceneManager.LoadScene("Whack The Mole");
                    }
                    else
                    {
                        GetComponent<AudioSource>().clip = ButtonPressed;
                        GetComponent<AudioSource>().Play();
                        Destroy(BotaoCarregado.transform.parent.parent.gameObject);
                        TheTutorials.HammerExhaustionTutorial();
                        InOverMenu = false;
                    }
                }
                else if (NomeBotaoCarregado == "Close")
                {
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    GetComponent<AudioSource>().clip = ButtonPressed;
                    GetComponent<AudioSource>().Play();
                    Scene scene2 = SceneManager.GetActiveScene();
                    // InOverMenu is cleared in every scene, but the popup sits at different
                    // depths: two levels up on the level menu, where the music returns to full
                    // volume, one level up in the Bazar; other scenes destroy nothing.
                    InOverMenu = false;
                    if (scene2.name == "Level Menu")
                    {
                        Destroy(BotaoCarregado.transform.parent.parent.gameObject);
                        TheHUDManager.GetComponent<AudioSource>().volume = 1;

                    }
                    else if (scene2.name == "Bazar")
                    {
                        Destroy(BotaoCarregado.transform.parent.gameObject);
                    }

                }
                else if (NomeBotaoCarregado == "Main Menu Levels")
                {
                    BotaoCarregado.GetComponent<ChangeBack>().UnpressSpriteAndImage();
                    NomeBotaoCarregado = string.Empty;
                    GetComponent<AudioSource>().clip = ButtonPressed;
                    GetComponent<AudioSource>().Play();
                    // The button's GameObject name is parsed as the level number; a name that is
                    // not a plain integer makes int.Parse throw. The HUD's level card opens on top
                    // with InOverMenu and ClickProblem set.
                    LevelManager.CurrentLevelPlaying = int.Parse(BotaoCarregado.name);
                    Instantiate(TheHUDManager.OverMenu);
                    InOverMenu = true;
                    ClickProblem = true;
                }
                else if (NomeBotaoCarregado == "Vanish Normal")
                {
                    // Grants the achievement and raises BlackHolesPassed, a missing key counting
                    // as 0, which moves Nexttry's black hole check on to the next hole.
                    MiniAchievements.DoAchievement("achievement_vanish_black_hole_1");
                    BotaoCarregado.GetComponent<ChangeBack>().UnpressSpriteAndImage();
                    NomeBotaoCarregado = string.Empty;
                    GetComponent<AudioSource>().clip = ButtonPressed;
                    GetComponent<AudioSource>().Play();
                    PlayerPrefs.SetInt("BlackHolesPassed", PlayerPrefs.GetInt("BlackHolesPassed") + 1);
                    // The hole animation is sped to 7, and Close and this button are destroyed so
                    // the popup cannot be closed or vanished twice.
                    BotaoCarregado.transform.parent.parent.FindChild("Black Hole").GetComponent<Animation>()["BlackHole"].speed = 7;
                    Destroy(BotaoCarregado.transform.parent.FindChild("Close").gameObject);
                    Destroy(BotaoCarregado.gameObject);
                    Instantiate(VanishAnimation);

                    // Both the HUD music and the popup's own AudioSource stop while
                    // VanishAnimation plays.
                    TheHUDManager.GetComponent<AudioSource>().Stop();
                    GameObject.Find("BlackHolePass(Clone)").GetComponent<AudioSource>().Stop();
                }
                else if (NomeBotaoCarregado == "Vanish In-App")
                {
                    BotaoCarregado.GetComponent<ChangeBack>().UnpressSpriteAndImage();
                    NomeBotaoCarregado = string.Empty;
                    GetComponent<AudioSource>().clip = ButtonPressed;
                    GetComponent<AudioSource>().Play();
                    // Requests product BlackHole1 or BlackHole2 by how many holes were passed; at
                    // 2 or more the tap only clicks.
                    if (PlayerPrefs.GetInt("BlackHolesPassed") == 0)
                    {
                        Analytics.CustomEvent("InApp", new Dictionary<string, object>
                  {{ "PayButton", "InAppVanish1" }});

                        InAppPurchase.PedidoPagamento("BlackHole1");
                    }
                    else if (PlayerPrefs.GetInt("BlackHolesPassed") == 1)
                    {
                        Analytics.CustomEvent("InApp", new Dictionary<string, object>
                  {{ "PayButton", "InAppVanish2" }});

                        InAppPurchase.PedidoPagamento("BlackHole2");
                    }
                }
                else if (NomeBotaoCarregado == "BlackHole")
                {
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    GetComponent<AudioSource>().clip = ButtonPressed;
                    GetComponent<AudioSource>().Play();

                    // Opens the black hole popup by hand with the same setup Start uses for
                    // StartWithBlackHole, the Portuguese label here ending in "!".
                    GameObject blackh = Instantiate(BlackHolePrefab);
                    if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                    {
                        blackh.transform.FindChild("De-Block").FindChild("Vanish Normal").FindChild("Text").GetComponent<TextMesh>().text = "Evaporar!";
                        blackh.transform.FindChild("De-Block").FindChild("Vanish In-App").FindChild("Text").GetComponent<TextMesh>().text = "Evaporar!";
                        blackh.transform.FindChild("De-Block").FindChild("Vanish Normal").FindChild("Text").localScale = new Vector3(0.05f, 0.05f, 1);
                        blackh.transform.FindChild("De-Block").FindChild("Vanish In-App").FindChild("Text").localScale = new Vector3(0.05f, 0.05f, 1);
                    }

                    TheHUDManager.GetComponent<AudioSource>().volume = 0.3f;
                    InOverMenu = true;
                }
                else if (NomeBotaoCarregado == "BUY_IN_APP1")
                {
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    GetComponent<AudioSource>().clip = ButtonPressed;
                    GetComponent<AudioSource>().Play();
                    // A purchase is requested only while the stored banana total is below this
                    // pack's limit: 999500, 995000 and 950000 for packs 1 to 3. At or above it the
                    // error sound and red flash replace the request.
                    if (PlayerPrefs.GetInt("TotalBananas", 0) < 999500)
                    {
                        Analytics.CustomEvent("InApp", new Dictionary<string, object>
                  {{ "PayButton", "InAppSalesman1" }});

                        InAppPurchase.PedidoPagamento("buybananas1");
                    }
                    else
                    {
                        GetComponent<AudioSource>().clip = Error;
                        GetComponent<AudioSource>().Play();
                        TheHUDManager.TotalBananasText.gameObject.GetComponent<MiniRedBanana>().DoTheRedBanana();
                        TheHUDManager.TotalBananasText2.gameObject.GetComponent<MiniRedBanana>().DoTheRedBanana();
                    }
                }
                else if (NomeBotaoCarregado == "BUY_IN_APP2")
                {
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    GetComponent<AudioSource>().clip = ButtonPressed;
                    GetComponent<AudioSource>().Play();
                    if (PlayerPrefs.GetInt("TotalBananas", 0) < 995000)
                    {
                        Analytics.CustomEvent("InApp", new Dictionary<string, object>
                  {{ "PayButton", "InAppSalesman2" }});

                        InAppPurchase.PedidoPagamento("buybananas2");
                    }
                    else
                    {
                        GetComponent<AudioSource>().clip = Error;
                        GetComponent<AudioSource>().Play();
                        TheHUDManager.TotalBananasText.gameObject.GetComponent<MiniRedBanana>().DoTheRedBanana();
                        TheHUDManager.TotalBananasText2.gameObject.GetComponent<MiniRedBanana>().DoTheRedBanana();
                    }
                }
                else if (NomeBotaoCarregado == "BUY_IN_APP3")
                {
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    GetComponent<AudioSource>().clip = ButtonPressed;
                    GetComponent<AudioSource>().Play();
                    if (PlayerPrefs.GetInt("TotalBananas", 0) < 950000)
                    {
                        Analytics.CustomEvent("InApp", new Dictionary<string, object>
                  {{ "PayButton", "InAppSalesman3" }});

                        InAppPurchase.PedidoPagamento("buybananas3");
                    }
                    else
                    {
                        GetComponent<AudioSource>().clip = Error;
                        GetComponent<AudioSource>().Play();
                        TheHUDManager.TotalBananasText.gameObject.GetComponent<MiniRedBanana>().DoTheRedBanana();
                        TheHUDManager.TotalBananasText2.gameObject.GetComponent<MiniRedBanana>().DoTheRedBanana();
                    }
                }
                else if (NomeBotaoCarregado == "BUY_HAMMER")
                {
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    GetComponent<AudioSource>().clip = ButtonPressed;
                    GetComponent<AudioSource>().Play();

                    // Opens RemoveAdsPrefab, whose texts offer ad removal plus the lifetime
                    // hammer, with InOverMenu set until it is closed.
                    InOverMenu = true;
                    Analytics.CustomEvent("InApp", new Dictionary<string, object>
                  {{ "Tendency", "LifetimeHammer" }});
                    GameObject removeAdsPopUp = Instantiate(RemoveAdsPrefab);
                    if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                    {
                        removeAdsPopUp.transform.FindChild("Box1").FindChild("Spark").FindChild("Remove Ads").GetComponent<TextMesh>().text = "Remover Publicidade?";
                        removeAdsPopUp.transform.FindChild("Box1").FindChild("Spark").FindChild("Remove Ads").localScale = new Vector3(0.01f, 0.01f, 1);
                        removeAdsPopUp.transform.FindChild("Box1").FindChild("Spark (2)").FindChild("Spark (1)").FindChild("Remove Ads").GetComponent<TextMesh>().text = "+ Martelo vitalício ?";
                    }
                }
                else if (NomeBotaoCarregado == "BUY_RemoveAds")
                {
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    GetComponent<AudioSource>().clip = ButtonPressed;
                    GetComponent<AudioSource>().Play();
                    // The analytics tag tells a level from the Bazar; any other scene requests the
                    // purchase with no tag.
                    if (SceneManager.GetActiveScene().name == "Whack The Mole")
                    {
                        Analytics.CustomEvent("InApp", new Dictionary<string, object>{{ "PayButton", "RemoveAdsAfterAdMob" }});
                    }
                    else if (SceneManager.GetActiveScene().name == "Bazar")
                    {
                        Analytics.CustomEvent("InApp", new Dictionary<string, object>{{ "PayButton", "RemoveAdsInBazar" }});
                    }

                    InAppPurchase.PedidoPagamento("removeads");
                }
                else if (NomeBotaoCarregado == "RestoreInApps")
                {
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    GetComponent<AudioSource>().clip = ButtonPressed;
                    GetComponent<AudioSource>().Play();

                    InOverMenu = true;
                    Analytics.CustomEvent("InApp", new Dictionary<string, object>
                  {{ "Tendency", "RestoreInApps" }});

                    // Both restore calls return counts that choose the message, and the four
                    // branches cover every mix of zero and nonzero. Example: 3 and 0 give "'3'
                    // Bananas\nRestored\n". The test here is for "English", so any other stored
                    // language gets the Portuguese texts.
                    int consumables = InAppPurchase.RestoreConsumed(null);
                    int blackHoles = InAppPurchase.RestoreProducts(null);

                    GameObject restorePopUp = Instantiate(RestorePopUpPrefab);
                    if (consumables != 0 && blackHoles != 0)
                    {
                        if (PlayerPrefs.GetString("Language", "English") == "English")
                        {
                            restorePopUp.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "'" + consumables + "' Bananas\nRestored\n\n'" + blackHoles + "' Blackholes\nRestored";
                            restorePopUp.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "'" + consumables + "' Bananas\nRestored\n\n'" + blackHoles + "' Blackholes\nRestored";
                        }
                        else
                        {
                            restorePopUp.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "'" + consumables + "' Bananas\nRestauradas\n\n'" + blackHoles + "' Buracos Negros\nRestaurados";
                            restorePopUp.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "'" + consumables + "' Bananas\nRestauradas\n\n'" + blackHoles + "' Buracos Negros\nRestaurados";
                        }
                    }
                    else if (consumables != 0 && blackHoles == 0)
                    {
                        if (PlayerPrefs.GetString("Language", "English") == "English")
                        {
                            restorePopUp.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "'" + consumables + "' Bananas\nRestored\n";
                            restorePopUp.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "'" + consumables + "' Bananas\nRestored\n";
                        }
                        else
                        {
                            restorePopUp.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "'" + consumables + "' Bananas\nRestauradas\n";
                            restorePopUp.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "'" + consumables + "' Bananas\nRestauradas\n";
                        }
                    }
                    else if (consumables == 0 && blackHoles != 0)
                    {
                        if (PlayerPrefs.GetString("Language", "English") == "English")
                        {
                            restorePopUp.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "'" + blackHoles + "' Blackholes\nRestored";
                            restorePopUp.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "'" + blackHoles + "' Blackholes\nRestored";
                        }
                        else
                        {
                            restorePopUp.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "'" + blackHoles + "' Buracos Negros\nRestaurados";
                            restorePopUp.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "'" + blackHoles + "' Buracos Negros\nRestaurados";
                        }
                    }
                    else if (consumables == 0 && blackHoles == 0)
                    {
                        if (PlayerPrefs.GetString("Language", "English") == "English")
                        {
                            restorePopUp.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "'0' Products\nRestored";
                            restorePopUp.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "'0' Products\nRestored";
                        }
                        else
                        {
                            restorePopUp.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "'0' Produtos\nRestaurados";
                            restorePopUp.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "'0' Produtos\nRestaurados";
                        }
                    }
                }
                else if (NomeBotaoCarregado == "ExButton" && MiniFakeLoading.GOTONEXTSCENE == 0)
                {
                    // Exhaustion button, only with no move pending. On the level menu it finishes
                    // the tutorial, removes the exhaustion card if that flag is still set, shows
                    // the Bazar button and moves with code 22.
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    if (SceneManager.GetActiveScene().name == "Level Menu")
                    {
                        Tutorials.TutorialFinished = true; //para n aparecer um tuturial mais chato ainda

                        InOverMenu = true;
                        FakeLoading.SetActive(true);
                        FakeLoading.GetComponent<AudioSource>().Play();
                        MiniFakeLoading.GOTONEXTSCENE = 22;
                        FakeLoading.transform.position = new Vector3((Camera.main.aspect - 1.3333334f) / 0.44444442f * (6.4f - 4.2f) + 4.2f + 1.8f, -4, -18);

                        if (Tutorials.HammerExTutorial)
                        {
                            Destroy(GameObject.Find("TutorialHammerEx(Clone)").gameObject);
                        }
                        TheHUDManager.BazarButton.SetActive(true);
                    }
                    else if (SceneManager.GetActiveScene().name == "Bazar" && Scening == 1)
                    {
                        // In the Bazar, area 1 leads to area 2 with BgBlackSmith and pushes
                        // "Bazar" for the way back; in area 2 the tap only unpresses.
                        GetComponent<AudioSource>().clip = ButtonPressed;
                        GetComponent<AudioSource>().Play();
                        TheHUDManager.GetComponent<AudioSource>().clip = Resources.Load("BgBlackSmith") as AudioClip;
                        TheHUDManager.GetComponent<AudioSource>().Play();

                        MiniFakeLoading.GOTONEXTSCENE = 2;
                        FakeLoading.SetActive(true);
                        FakeLoading.transform.position = new Vector3(3.4f, -0.5f, -18);
                        FakeLoading.GetComponent<AudioSource>().Play();
                        Scening = 2;
                        ListaEcrans.Push("Bazar");
                    }
                    else if (SceneManager.GetActiveScene().name == "Bazar" && Scening == 3)
                    {
                        GetComponent<AudioSource>().clip = ButtonPressed;
                        GetComponent<AudioSource>().Play();
                        TheHUDManager.GetComponent<AudioSource>().clip = Resources.Load("BgBlackSmith") as AudioClip;
                        TheHUDManager.GetComponent<AudioSource>().Play();

                        // From area 3 the code is 4 rather than 2 and the overlay uses the
                        // aspect-based position; "SalesMan" is pushed so Escape returns to area 3.
                        MiniFakeLoading.GOTONEXTSCENE = 4;
                        FakeLoading.SetActive(true);
                        FakeLoading.GetComponent<AudioSource>().Play();
                        FakeLoading.transform.position = new Vector3((Camera.main.aspect - 1.3333334f) / 0.44444442f * (6.4f - 4.2f) + 4.2f + 1.8f, -4, -18);
                        Scening = 2;
                        ListaEcrans.Push("SalesMan");
                    }
                }
                else if (NomeBotaoCarregado == "Bazar" && MiniFakeLoading.GOTONEXTSCENE == 0)
                {
                    // Bazar button, only with no move pending. From the level menu, and from any
                    // scene still in area 1, it pushes the active scene's name and starts the
                    // overlay with code -1 or -2.
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    if (SceneManager.GetActiveScene().name == "Level Menu")
                    {
                        InOverMenu = true;
                        FakeLoading.SetActive(true);
                        FakeLoading.GetComponent<AudioSource>().Play();
                        MiniFakeLoading.GOTONEXTSCENE = -1;
                        ListaEcrans.Push(SceneManager.GetActiveScene().name);
                        FakeLoading.transform.position = new Vector3((Camera.main.aspect - 1.3333334f) / 0.44444442f * (6.4f - 4.2f) + 4.2f + 1.8f, -4, -18);
                    }
                    else if (Scening == 1)
                    {
                        InOverMenu = true;
                        FakeLoading.SetActive(true);
                        FakeLoading.GetComponent<AudioSource>().Play();
                        MiniFakeLoading.GOTONEXTSCENE = -2;
                        ListaEcrans.Push(SceneManager.GetActiveScene().name);
                        FakeLoading.transform.position = new Vector3((Camera.main.aspect - 1.3333334f) / 0.44444442f * (6.4f - 4.2f) + 4.2f + 1.8f, -4, -18);
                    }
                    else
                    {
                        // Inside the Bazar's other areas it pushes "BlackSmith" or "SalesMan",
                        // restores BgBazar when leaving area 2, and returns to area 1 with code 1.
                        GetComponent<AudioSource>().clip = ButtonPressed;
                        GetComponent<AudioSource>().Play();

                        if (Scening == 2)
                        {
                            TheHUDManager.GetComponent<AudioSource>().clip = Resources.Load("BgBazar") as AudioClip;
                            TheHUDManager.GetComponent<AudioSource>().Play();
                            ListaEcrans.Push("BlackSmith");
                        }
                        else if (Scening == 3)
                        {
                            ListaEcrans.Push("SalesMan");
                        }

     
                        FakeLoading.SetActive(true);
                        FakeLoading.GetComponent<AudioSource>().Play();
                        MiniFakeLoading.GOTONEXTSCENE = 1;
                        FakeLoading.transform.position = new Vector3((Camera.main.aspect - 1.3333334f) / 0.44444442f * (6.4f - 4.2f) + 4.2f + 1.8f, -4, -18);
                        Scening = 1;
                    }
                }
                else if (NomeBotaoCarregado == "PublicidadeReward")
                {
                    // The video plays only when Unity Ads reports ready, which also sets
                    // VideoAds.PublicidadeJaDeuUmaVez; otherwise PlayerSawNoNetMessage is saved,
                    // the attempt logged and the tutorial shows its connection warning.
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    GetComponent<AudioSource>().clip = ButtonPressed;
                    GetComponent<AudioSource>().Play();

                    if (Advertisement.IsReady())
                    {
                        Video.ShowUnityAd();
                        VideoAds.PublicidadeJaDeuUmaVez = true;
                    }
                    else
                    {
                        PlayerPrefs.SetInt("PlayerSawNoNetMessage", 1);
                        Analytics.CustomEvent("Hammer Heal", new Dictionary<string, object> {{"Method", "Video Heal Try (No net)"}});

                        TheTutorials.VideoRewardCheckInternetConnectionWarning();
                    }
                    // Set in both cases, so other beginning touches skip the play field until
                    // touch 0 begins again.
                    ClickProblem = true;
                }
                else if (NomeBotaoCarregado == "MoreBananas")
                {
                    // Opens the banana shop popup with InOverMenu set, after the achievement and
                    // analytics calls; for Portuguese its two warning lines are shrunk to 0.055
                    // and replaced.
                    MiniAchievements.DoAchievement("achievement_check_the_prices");
                    Analytics.CustomEvent("InApp", new Dictionary<string, object>
                  {{ "Tendency", "WantMoreBananas" }});

                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    GetComponent<AudioSource>().clip = ButtonPressed;
                    GetComponent<AudioSource>().Play();
                    GameObject bananas = Instantiate(BuyBananasPrefab);
                    if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                    {
                        bananas.transform.FindChild("Warning").FindChild("Text").localScale = new Vector3(0.055f, 0.055f, 1);
                        bananas.transform.FindChild("Warning").FindChild("Text (1)").localScale = new Vector3(0.055f, 0.055f, 1);
                        bananas.transform.FindChild("Warning").FindChild("Text").GetComponent<TextMesh>().text = "Primeira Compra = Bananas x2";
                        bananas.transform.FindChild("Warning").FindChild("Text (1)").GetComponent<TextMesh>().text = "Primeira Compra = Bananas x2";
                    }

                    InOverMenu = true;
                }
                else if (NomeBotaoCarregado == "Tool1BUY")
                {
                    // Buying a tool: at 2 owned it refuses with the error sound. Otherwise 500
                    // bananas are needed; the total drops in PlayerPrefs, both counters are read
                    // back, the stock rises by 1 and DoToolsStuff refreshes the tool display.
                    // Example: 650 bananas and 1 owned become 150 and 2, and the next tap hits the
                    // limit.
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    if (PlayerPrefs.GetInt("Tool1", 0) == 2)
                    {
                        GetComponent<AudioSource>().clip = Error;
                        GetComponent<AudioSource>().Play();
                    }
                    else
                    {
                        if (PlayerPrefs.GetInt("TotalBananas", 0) >= 500)
                        {
                            Analytics.CustomEvent("ToolsBought", new Dictionary<string, object>
                  {{ "ToolBought", "Tool1BUY" }});

                            GetComponent<AudioSource>().clip = Taching;
                            GetComponent<AudioSource>().Play();

                            // Salesman voice line, 0 or 1 from the int Range.
                            int rand = UnityEngine.Random.Range(0, 2);
                            if (rand == 0)
                            {
                                SalesManForAudio.clip = SalesManBUY1;
                                SalesManForAudio.Play();
                            }
                            else if (rand == 1)
                            {
                                SalesManForAudio.clip = SalesManBUY2;
                                SalesManForAudio.Play();
                            }

                            PlayerPrefs.SetInt("TotalBananas", PlayerPrefs.GetInt("TotalBananas", 0) - 500); //x1 tool = -500
                            TheHUDManager.TotalBananasText.text = PlayerPrefs.GetInt("TotalBananas", 0).ToString();
                            TheHUDManager.TotalBananasText2.text = PlayerPrefs.GetInt("TotalBananas", 0).ToString();
                            PlayerPrefs.SetInt("Tool1", PlayerPrefs.GetInt("Tool1", 0) + 1); //x1 tool = +1 tool
                            TheHUDManager.DoToolsStuff();

                            // ToolsBought persists across sessions; from the tenth purchase on,
                            // each further one calls DoAchievement again.
                            PlayerPrefs.SetInt("ToolsBought", PlayerPrefs.GetInt("ToolsBought", 0) + 1);

                            if (PlayerPrefs.GetInt("ToolsBought", 0) >= 10)
                            {
                                MiniAchievements.DoAchievement("achievement_buy_10_power_ups");
                            }

                            // The "plus_text_bananas" object must exist in the scene, since its
                            // MiniPlusBananas is fetched with no null test and given the new
                            // total.
                            MiniPlusBananas executa = GameObject.Find("plus_text_bananas").GetComponent<MiniPlusBananas>();
                            executa.CurrentBananas = PlayerPrefs.GetInt("TotalBananas", 0);
                        }
                        else
                        {
                            GetComponent<AudioSource>().clip = Error;
                            GetComponent<AudioSource>().Play();
                            TheHUDManager.TotalBananasText.gameObject.GetComponent<MiniRedBanana>().DoTheRedBanana();
                            TheHUDManager.TotalBananasText2.gameObject.GetComponent<MiniRedBanana>().DoTheRedBanana();
                        }
                    }
                }
                else if (NomeBotaoCarregado == "Tool2BUY")
                {
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    // Tool2 is a float stock that storms spend 0.05 at a time, so the == 2 test
                    // only stops an exactly full stock. A purchase adds 1 up to 1 and sets 2 above
                    // that. Example: 0.6 becomes 1.6 and 1.95 becomes 2, each for 777 bananas.
                    if (PlayerPrefs.GetFloat("Tool2", 0) == 2)
                    {
                        GetComponent<AudioSource>().clip = Error;
                        GetComponent<AudioSource>().Play();
                    }
                    else
                    {
                        if (PlayerPrefs.GetInt("TotalBananas", 0) >= 777)
                        {
                            Analytics.CustomEvent("ToolsBought", new Dictionary<string, object>
                  {{ "ToolBought", "Tool2BUY" }});

                            GetComponent<AudioSource>().clip = Taching;
                            GetComponent<AudioSource>().Play();

                            PlayerPrefs.SetInt("TotalBananas", PlayerPrefs.GetInt("TotalBananas", 0) - 777); //x1 tool = -777
                            TheHUDManager.TotalBananasText.text = PlayerPrefs.GetInt("TotalBananas", 0).ToString();
                            TheHUDManager.TotalBananasText2.text = PlayerPrefs.GetInt("TotalBananas", 0).ToString();

                            if (PlayerPrefs.GetFloat("Tool2", 0) <= 1)
                            {
                                PlayerPrefs.SetFloat("Tool2", PlayerPrefs.GetFloat("Tool2", 0) + 1); //x1 tool = +1 tool
                            }
                            else
                            {
                                PlayerPrefs.SetFloat("Tool2", 2f);
                            }

                            TheHUDManager.DoToolsStuff();

                            PlayerPrefs.SetInt("ToolsBought", PlayerPrefs.GetInt("ToolsBought", 0) + 1);

                            if (PlayerPrefs.GetInt("ToolsBought", 0) >= 10)
                            {
                                MiniAchievements.DoAchievement("achievement_buy_10_power_ups");
                            }

                            MiniPlusBananas executa = GameObject.Find("plus_text_bananas").GetComponent<MiniPlusBananas>();
                            executa.CurrentBananas = PlayerPrefs.GetInt("TotalBananas", 0);
                        }
                        else
                        {
                            GetComponent<AudioSource>().clip = Error;
                            GetComponent<AudioSource>().Play();
                            TheHUDManager.TotalBananasText.gameObject.GetComponent<MiniRedBanana>().DoTheRedBanana();
                            TheHUDManager.TotalBananasText2.gameObject.GetComponent<MiniRedBanana>().DoTheRedBanana();
                        }
                    }
                }
                else if (NomeBotaoCarregado == "Tool3BUY")
                {
                    // Tool3 costs 300 and Tool4 400; these branches follow Tool1BUY without the
                    // voice line and without the ToolsBought count.
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    if (PlayerPrefs.GetInt("Tool3", 0) == 2)
                    {
                        GetComponent<AudioSource>().clip = Error;
                        GetComponent<AudioSource>().Play();
                    }
                    else
                    {
                        if (PlayerPrefs.GetInt("TotalBananas", 0) >= 300)
                        {
                            Analytics.CustomEvent("ToolsBought", new Dictionary<string, object>
                  {{ "ToolBought", "Tool3BUY" }});

                            GetComponent<AudioSource>().clip = Taching;
                            GetComponent<AudioSource>().Play();
                            PlayerPrefs.SetInt("TotalBananas", PlayerPrefs.GetInt("TotalBananas", 0) - 300); //x1 tool = -300
                            TheHUDManager.TotalBananasText.text = PlayerPrefs.GetInt("TotalBananas", 0).ToString();
                            TheHUDManager.TotalBananasText2.text = PlayerPrefs.GetInt("TotalBananas", 0).ToString();
                            PlayerPrefs.SetInt("Tool3", PlayerPrefs.GetInt("Tool3", 0) + 1); //x1 tool = +1 tool
                            TheHUDManager.DoToolsStuff();

                            MiniPlusBananas executa = GameObject.Find("plus_text_bananas").GetComponent<MiniPlusBananas>();
                            executa.CurrentBananas = PlayerPrefs.GetInt("TotalBananas", 0);
                        }
                        else
                        {
                            GetComponent<AudioSource>().clip = Error;
                            GetComponent<AudioSource>().Play();
                            TheHUDManager.TotalBananasText.gameObject.GetComponent<MiniRedBanana>().DoTheRedBanana();
                            TheHUDManager.TotalBananasText2.gameObject.GetComponent<MiniRedBanana>().DoTheRedBanana();
                        }
                    }
                }
                else if (NomeBotaoCarregado == "Tool4BUY")
                {
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    if (PlayerPrefs.GetInt("Tool4", 0) == 2)
                    {
                        GetComponent<AudioSource>().clip = Error;
                        GetComponent<AudioSource>().Play();
                    }
                    else
                    {
                        if (PlayerPrefs.GetInt("TotalBananas", 0) >= 400)
                        {
                            Analytics.CustomEvent("ToolsBought", new Dictionary<string, object>
                  {{ "ToolBought", "Tool4BUY" }});

                            GetComponent<AudioSource>().clip = Taching;
                            GetComponent<AudioSource>().Play();
                            PlayerPrefs.SetInt("TotalBananas", PlayerPrefs.GetInt("TotalBananas", 0) - 400); //x1 tool = -400
                            TheHUDManager.TotalBananasText.text = PlayerPrefs.GetInt("TotalBananas", 0).ToString();
                            TheHUDManager.TotalBananasText2.text = PlayerPrefs.GetInt("TotalBananas", 0).ToString();
                            PlayerPrefs.SetInt("Tool4", PlayerPrefs.GetInt("Tool4", 0) + 1); //x1 tool = +1 tool
                            TheHUDManager.DoToolsStuff();

                            MiniPlusBananas executa = GameObject.Find("plus_text_bananas").GetComponent<MiniPlusBananas>();
                            executa.CurrentBananas = PlayerPrefs.GetInt("TotalBananas", 0);
                        }
                        else
                        {
                            GetComponent<AudioSource>().clip = Error;
                            GetComponent<AudioSource>().Play();
                            TheHUDManager.TotalBananasText.gameObject.GetComponent<MiniRedBanana>().DoTheRedBanana();
                            TheHUDManager.TotalBananasText2.gameObject.GetComponent<MiniRedBanana>().DoTheRedBanana();
                        }
                    }
                }
                else if (NomeBotaoCarregado == "Tool1") 
                {
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    // Using Tool1 in a level: Tool1Active becomes 20 and one is taken from
                    // HUDManager.Tool1Amout and shown. On level 13 in mode 0 the first use also
                    // ends the tool tutorial.
                    if (SceneManager.GetActiveScene().name == "Whack The Mole")
                    {
                        Tool1Used++;
                        GetComponent<AudioSource>().clip = PowerUp;
                        GetComponent<AudioSource>().Play();
                        HUDManager.Tool1Active = 20;
                        HUDManager.Tool1Amout--;
                        TheHUDManager.Tool1.text = HUDManager.Tool1Amout.ToString();

                        if (LevelManager.CurrentLevelPlaying == 13f && LevelManager.InGemorCrystalMode == 0 && !Tutorials.TutorialFinished)
                        {
                            Destroy(GameObject.Find("TutorialTool(Clone)"));
                            Tutorials.TutorialFinished = true;
                        }

                        // The stock is written back to PlayerPrefs except on level 13 or 25 in
                        // mode 2, where only the in-memory count drops.
                        if (LevelManager.CurrentLevelPlaying != 13f || LevelManager.InGemorCrystalMode != 2)
                        {
                            if (LevelManager.CurrentLevelPlaying != 25f || LevelManager.InGemorCrystalMode != 2)
                            {
                                PlayerPrefs.SetInt("Tool1", HUDManager.Tool1Amout);
                            }
                        }
                    }
                    else if (SceneManager.GetActiveScene().name == "Level Menu")
                    {
                        // On the level menu Tool1 starts the overlay with code 33 and InOverMenu
                        // set.
                        InOverMenu = true;
                        FakeLoading.SetActive(true);
                        FakeLoading.GetComponent<AudioSource>().Play();
                        MiniFakeLoading.GOTONEXTSCENE = 33; //Nunca fazer um outro "ir para" usando -5 a -1
                        FakeLoading.transform.position = new Vector3((Camera.main.aspect - 1.3333334f) / 0.44444442f * (6.4f - 4.2f) + 4.2f + 1.8f, -4, -18);
                    }
                    else if (SceneManager.GetActiveScene().name == "Bazar")
                    {
                        GetComponent<AudioSource>().clip = ButtonPressed;
                        GetComponent<AudioSource>().Play();
                        // In the Bazar it moves to area 3, pushing "Bazar" from area 1 or
                        // "BlackSmith" from area 2 so Escape can return; in area 3 it only clicks.
                        if (Scening == 1)
                        {
                            MiniFakeLoading.GOTONEXTSCENE = 3;
                            FakeLoading.SetActive(true);
                            FakeLoading.transform.position = new Vector3(-1.8f, -0.5f, -18);
                            FakeLoading.GetComponent<AudioSource>().Play();
                            Scening = 3;
                            ListaEcrans.Push("Bazar");
                        }
                        else if (Scening == 2)
                        {
                            MiniFakeLoading.GOTONEXTSCENE = 3;
                            FakeLoading.SetActive(true);
                            FakeLoading.GetComponent<AudioSource>().Play();
                            FakeLoading.transform.position = new Vector3((Camera.main.aspect - 1.3333334f) / 0.44444442f * (6.4f - 4.2f) + 4.2f + 1.8f, -4, -18);
                            Scening = 3;
                            ListaEcrans.Push("BlackSmith");
                        }
                    }
                }
                else if (NomeBotaoCarregado == "Tool2")
                {
                    // Tool2 repeats Tool1's level menu and Bazar moves and has no in-level action.
                    BotaoCarregado.GetComponent<Animation>().Play("UnPress");
                    NomeBotaoCarregado = string.Empty;
                    if (SceneManager.GetActiveScene().name == "Level Menu")
                    {
                        InOverMenu = true;
                        FakeLoading.SetActive(true);
                        FakeLoading.GetComponent<AudioSource>().Play();
                        MiniFakeLoading.GOTONEXTSCENE = 33; //Nunca fazer um outro "ir para" usando -5 a e-1
                        FakeLoading.transform.position = new Vector3((Camera.main.aspect - 1.3333334f) / 0.44444442f * (6.4f - 4.2f) + 4.2f + 1.8f, -4, -18);
                    }
                    else if (SceneManager.GetActiveScene().name == "Bazar")
                    {
                        GetComponent<AudioSource>().clip = ButtonPressed;
                        GetComponent<AudioSource>().Play();
                        if (Scening == 1)
                        {
                            MiniFakeLoading.GOTONEXTSCENE = 3;
                            FakeLoading.SetActive(true);
                            FakeLoading.transform.position = new Vector3(-1.8f, -0.5f, -18);
                            FakeLoading.GetComponent<AudioSource>().Play();
                            Scening = 3;
                            ListaEcrans.Push("Bazar");
                        }
                        else if (Scening == 2)
                        {
                            MiniFakeLoading.GOTONEXTSCENE = 3;
                            FakeLoading.SetActive(true);
                            FakeLoading.GetComponent<AudioSource>().Play();
                            FakeLoading.transform.position = new Vector3((Camera.main.aspect - 1.3333334f) / 0.44444442f * (6.4f - 4.2f) + 4.2f + 1.8f, -4, -18);
                            Scening = 3;
                            ListaEcrans.Push("BlackSmith");
                        }
                    }
                }
            }
        }
    }
}
