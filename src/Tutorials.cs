/*
 * Runs the scripted tutorial balloons for the whack-the-mole levels. Awake chooses which balloon
 * or challenge message to spawn from LevelManager's current level, its mode and the active scene
 * name, and NextTutorial then advances a numbered step held in the static Tutorial. TypeText types
 * each balloon's text letter by letter into two TextMesh copies, and the shared FastRead flag lets
 * a tap finish the typing before a later call moves the step on. HammerInstantiate and
 * MinusBananas count Action down and call NextTutorial when it reaches zero, so scripted hammer
 * strikes or banana actions drive some steps. The static flags keep their state across scene
 * loads, which is how a hammer-exhaustion warning reappears in the level menu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

/// <summary>
/// A MonoBehaviour, so Unity calls Awake when the object is created with its scene, and coroutines
/// run through StartCoroutine on this instance.
/// </summary>
public class Tutorials : MonoBehaviour
{

    /// <summary>
    /// Public static flags written by Awake and NextTutorial. TutorialFinished becomes true when a
    /// level has no tutorial or its scripted steps are over. TutorialWithMob is raised only by the
    /// level 9, 13 and 25 branches and is cleared on entering the game scene or at step 2 of level
    /// 25.
    /// </summary>
    public static bool TutorialFinished, TutorialWithMob;
    /// <summary>
    /// Current step of the running tutorial. It is a float because it is compared with half steps
    /// such as 0.5 and 2.5 as well as whole numbers. Awake resets it to 0 on every wake, since a
    /// static keeps its value across scene loads.
    /// </summary>
    public static float Tutorial;
    /// <summary>
    /// Set by HammerExhaustionTutorial and kept across the scene change, so that Awake in the
    /// "Level Menu" scene can show the same warning balloon again. Entering the game scene or any
    /// other scene clears it.
    /// </summary>
    public static bool HammerExTutorial;
    GameObject CrystalMessage;
    public GameObject LeftTutorialBallon, RightTutorialBallon, HammerExTutorialBallon;
    GameObject GemAndCrystalTutorialBallon;
    /// <summary>
    /// Records that a hammer-down balloon already exists in the current scene, so
    /// HammerExhaustionTutorial destroys the earlier clone before it spawns another.
    /// </summary>
    private static bool AlreadyDidHammerDownTutorial;
    public GameObject BlackSmithBallon;
    public GameObject TutorialActionButton;
    GameObject ToolTutorialBallon, MinionAndRottenTutorialBallon;
    /// <summary>
    /// Countdown of player actions still needed before the step moves on. NextTutorial sets it to 6
    /// on level 0 and to 10 on level 0.5, and HammerInstantiate or MinusBananas subtract one per
    /// call.
    /// </summary>
    float Action;
    /// <summary>
    /// Typing state shared by TypeText and NextTutorial: -1 while letters are still being typed, 1
    /// once the text is complete or should be shown at once, and 0 straight after Awake.
    /// NextTutorial advances the tutorial only when the value is 0 or 1.
    /// </summary>
    public int FastRead;
    /// <summary>
    /// Animator driven by HammerInstantiate with its "CameraShake" state and by step 3 of level 0
    /// with its "Loop" state; each use enables it and rebinds it before playing.
    /// </summary>
    public Animator CameraShake;
    /// <summary>
    /// Prefabs loaded in Awake only for the levels that use them, so on other levels they stay
    /// null. CurrentBallon holds the balloon that later steps of levels 5 and 25 keep editing
    /// instead of spawning a new one.
    /// </summary>
    GameObject CurrentBallon, Great, FireHammerStrike, BigPuff, MoleMotherDead;
    /// <summary>
    /// Effect spawned at (-5.7, -3.8, 0) when level 0.5 reaches step 2.
    /// </summary>
    public GameObject NetShine;

    void Awake()
    {
        // Reset on every wake, because the statics would otherwise carry values over from the
        // previous scene. FastRead at 0 lets the first NextTutorial call advance straight away.
        Tutorial = 0;
        Action = 0;
        FastRead = 0;
        AlreadyDidHammerDownTutorial = false;
        // Each Resources.Load runs only for the level and mode that needs that prefab. The paths
        // are relative to a Resources folder, and an asset that is not loaded leaves the field
        // null until the matching branch below instantiates it.
        if (LevelManager.CurrentLevelPlaying == 0.5f) { Great = Resources.Load<GameObject>("Other Stuff/Great"); }
        // CrystalMessage is loaded for every challenge-mode level (mode 2) and also for level 15
        // in normal mode, which are the two branches that instantiate it.
        if (LevelManager.InGemorCrystalMode == 2) { CrystalMessage = Resources.Load<GameObject>("Tutorials/CrystalMessage"); }
        if (LevelManager.CurrentLevelPlaying == 0)
        {
            FireHammerStrike = Resources.Load<GameObject>("Moles and Bananas/Fire Hammer");
            MoleMotherDead = Resources.Load<GameObject>("Tutorials/MotherDead");
            BigPuff = Resources.Load<GameObject>("Tutorials/PuffTutorial");
        }
        // These balloons are loaded for normal mode (0) only. Levels 13 and 25 share the
        // ToolTutorialBallon field, but each loads a different prefab into it.
        if (LevelManager.CurrentLevelPlaying == 5 && LevelManager.InGemorCrystalMode == 0)            { GemAndCrystalTutorialBallon = Resources.Load<GameObject>("Tutorials/TutorialGemAndCrystal"); }
        if (LevelManager.CurrentLevelPlaying == 12 && LevelManager.InGemorCrystalMode == 0) { MinionAndRottenTutorialBallon = Resources.Load<GameObject>("Tutorials/TutorialMinion+Rotten"); }
        if (LevelManager.CurrentLevelPlaying == 13 && LevelManager.InGemorCrystalMode == 0) { ToolTutorialBallon = Resources.Load<GameObject>("Tutorials/TutorialTool"); }
        if (LevelManager.CurrentLevelPlaying == 15 && LevelManager.InGemorCrystalMode == 0) { CrystalMessage = Resources.Load<GameObject>("Tutorials/CrystalMessage"); }
        if (LevelManager.CurrentLevelPlaying == 25 && LevelManager.InGemorCrystalMode == 0) { ToolTutorialBallon = Resources.Load<GameObject>("Tutorials/TutorialTool2"); }

        // Branches on the scene name. In the level menu only the persisted hammer warning can be
        // shown, in the game scene the level chooses the tutorial, and every other scene just
        // clears HammerExTutorial.
        if (SceneManager.GetActiveScene().name == "Level Menu")
        {
            if (HammerExTutorial == true)
            {
                // Spawns the warning that HammerExhaustionTutorial raised in the game scene again.
                // Setting AlreadyDidHammerDownTutorial lets a later HammerExhaustionTutorial call
                // replace this clone.
                GameObject TheBallon = Instantiate(HammerExTutorialBallon, new Vector3(1.8f, 0.5f, -18f), Quaternion.identity);
                // The language comes from PlayerPrefs with "English" as the default. Any stored
                // value other than "English" gets the Portuguese text here, while the
                // challenge-mode title below changes only when the value is exactly "Portuguese".
                if (PlayerPrefs.GetString("Language", "English") == "English")
                {
                    StartCoroutine(TypeText("Hammer Down!\nGo help The Blacksmith!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                }
                else
                {
                    StartCoroutine(TypeText("Martelo danificado!\nVá ajudar o Ferreiro!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                }
                AlreadyDidHammerDownTutorial = true;
            }
        }
        else if (SceneManager.GetActiveScene().name == "Whack The Mole")
        {
            // Entering the game scene clears both the mob flag and the hammer-warning flag before
            // a branch below may raise TutorialWithMob again.
            HammerExTutorial = false;
            TutorialWithMob = false;
            // Challenge mode is tested first, so in mode 2 every level gets the challenge message
            // and TutorialFinished starts false. That includes levels such as 12 and 13, which run
            // their own tutorials only in mode 0.
            if (LevelManager.InGemorCrystalMode == 2)
            {
                TutorialFinished = false;
                // The message prefab has two text meshes, "TextMessage (1)" and "TextMessage (2)",
                // and both always receive the same string, just as the balloons' Text and Text2
                // pairs do.
                GameObject Go = Instantiate(CrystalMessage);
                if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                {
                    Go.transform.FindChild("Challenge Mode").GetComponentInChildren<TextMesh>().text = "Modo Desafio";
                }
                // Levels are handled in pairs: for example, levels 5 and 24 show the same line. A
                // challenge level outside every pair keeps the prefab's own text.
                if (LevelManager.CurrentLevelPlaying == 5 || LevelManager.CurrentLevelPlaying == 24)
                {
                    if (PlayerPrefs.GetString("Language", "English") == "English")
                    {
                        Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "Panic with\nButtons?";
                        Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "Panic with\nButtons?";
                    }
                    else
                    {
                        Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "Pânico com\nbotèes?";
                        Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "Pânico com\nbotèes?";
                    }
                }
                else if (LevelManager.CurrentLevelPlaying == 6 || LevelManager.CurrentLevelPlaying == 23)
                {
                    if (PlayerPrefs.GetString("Language", "English") == "English")
                    {
                        Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "You will REGRET if\nyou destroy bananas!";
                        Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "You will REGRET if\nyou destroy bananas!";
                    }
                    else
                    {
                        Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "Você se\nARRENPENDERÁ\nse destruir bananas!";
                        Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "Você se\nARRENPENDERÁ\nse destruir bananas!";
                    }
                }
                else if (LevelManager.CurrentLevelPlaying == 7 || LevelManager.CurrentLevelPlaying == 21)
                {
                    if (PlayerPrefs.GetString("Language", "English") == "English")
                    {
                        Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "Catch the\nCrystal Pieces";
                        Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "Catch the\nCrystal Pieces";
                    }
                    else
                    {
                        Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "Apanhe os cristais!";
                        Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "Apanhe os cristais!";
                    }
                }
                else if (LevelManager.CurrentLevelPlaying == 8 || LevelManager.CurrentLevelPlaying == 27)
                {
                    if (PlayerPrefs.GetString("Language", "English") == "English")
                    {
                        Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "Don't wake up\nyour Boss!";
                        Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "Don't wake up\nyour Boss!";
                    }
                    else
                    {
                        Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "Nùo acorde\no seu Chefe!";
                        Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "Nùo acorde\no seu Chefe!";
                    }
                }
                else if (LevelManager.CurrentLevelPlaying == 9 || LevelManager.CurrentLevelPlaying == 20)
                {
                    if (PlayerPrefs.GetString("Language", "English") == "English")
                    {
                        Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "Where's my\nHammer?";
                        Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "Where's my\nHammer?";
                    }
                    else
                    {
                        Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "Onde está o meu\nmartelo?";
                        Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "Onde está o meu\nmartelo?";
                    }
                }
                else if (LevelManager.CurrentLevelPlaying == 10 || LevelManager.CurrentLevelPlaying == 29)
                {
                    if (PlayerPrefs.GetString("Language", "English") == "English")
                    {
                        Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "Bananas and Moles\nChange Logic";
                        Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "Bananas and Moles\nChange Logic";
                    }
                    else
                    {
                        Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "Bananas e Toupeiras\nmudam de lógica";
                        Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "Bananas e Toupeiras\nmudam de lógica";
                    }
                }
                else if (LevelManager.CurrentLevelPlaying == 11 || LevelManager.CurrentLevelPlaying == 22)
                {
                    if (PlayerPrefs.GetString("Language", "English") == "English")
                    {
                        Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "Don't let the\nBombs Explode";
                        Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "Don't let the\nBombs Explode";
                    }
                    else
                    {
                        Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "Nùo deixe as\nBombas Explodir";
                        Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "Nùo deixe as\nBombas Explodir";
                    }
                }
                else if (LevelManager.CurrentLevelPlaying == 12 || LevelManager.CurrentLevelPlaying == 28)
                {
                    if (PlayerPrefs.GetString("Language", "English") == "English")
                    {
                        Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "Cant'..Throw...Up";
                        Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "Cant'..Throw...Up";
                    }
                    else
                    {
                        Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "Nùo..posso...Vomitar";
                        Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "Nùo..posso...Vomitar";
                    }
                }
                else if (LevelManager.CurrentLevelPlaying == 13 || LevelManager.CurrentLevelPlaying == 25)
                {
                    if (PlayerPrefs.GetString("Language", "English") == "English")
                    {
                        Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "Free x3 Power-Ups!\nTime to use them!";
                        Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "Free x3 Power-Ups!\nTime to use them!";
                    }
                    else
                    {
                        Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "x3 Power-Ups grátis!\nEstá na hora de\nusá-los!";
                        Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "x3 Power-Ups grátis!\nEstá na hora de\nusá-los!";
                    }
                }
                else if (LevelManager.CurrentLevelPlaying == 14 || LevelManager.CurrentLevelPlaying == 26)
                {
                    if (PlayerPrefs.GetString("Language", "English") == "English")
                    {
                        Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "Reach NEGATIVE\nValue";
                        Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "Reach NEGATIVE\nValue";
                    }
                    else
                    {
                        Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "Alcance pontuaçùo\nNEGATIVA";
                        Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "Alcance pontuaçùo\nNEGATIVA";
                    }
                }
            }
            else if (LevelManager.CurrentLevelPlaying == 0)
            {
                // Level 0 ignores the mode and starts the first scripted tutorial; its later steps
                // run through NextTutorial's level 0 branch. The voice clip is loaded from the
                // Resources root and played on the balloon's own AudioSource.
                TutorialFinished = false;
                GameObject TheBallon = Instantiate(LeftTutorialBallon, new Vector3(-1.8f, 0.5f, -14f), Quaternion.identity);
                TheBallon.GetComponent<AudioSource>().clip = Resources.Load("MinionTalkAngryNONOISE") as AudioClip;
                TheBallon.GetComponent<AudioSource>().Play();
                if (PlayerPrefs.GetString("Language", "English") == "English")
                {
                    StartCoroutine(TypeText("Wait, why did you bring\na hammer on fire?!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                }
                else
                {
                    StartCoroutine(TypeText("Por que você\ntrouxe um martelo\nem chamas?!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                }
            }
            else if (LevelManager.CurrentLevelPlaying == 0.5f)
            {
                // Level 0.5 is the second half of the opening tutorial. It is reached when step 5
                // of level 0 sets CurrentLevelPlaying to 0.5 and reloads this scene.
                TutorialFinished = false;
                GameObject TheBallon = Instantiate(LeftTutorialBallon, new Vector3(-1.8f, 0.5f, -14f), Quaternion.identity);
                TheBallon.GetComponent<AudioSource>().clip = Resources.Load("MinionTalkHalfAngryNONOISE") as AudioClip;
                TheBallon.GetComponent<AudioSource>().Play();
                if (PlayerPrefs.GetString("Language", "English") == "English")
                {
                    StartCoroutine(TypeText("Now The Moles are\nMAD!!!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                }
                else
                {
                    StartCoroutine(TypeText("Agora as Toupeiras estùo\nFURIOSAS!!!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                }
            }
            else if (LevelManager.CurrentLevelPlaying == 1)
            {
                // GetInt returns 0 for a missing key, so on a first run level 1 is recorded as the
                // level to pass, and an existing non-zero value is left alone.
                if (PlayerPrefs.GetInt("CurrentLevelToPass") == 0)
                {
                    PlayerPrefs.SetInt("CurrentLevelToPass", 1);
                }
                TutorialFinished = false;
                GameObject TheBallon = Instantiate(LeftTutorialBallon, new Vector3(-1.8f, 0.5f, -14f), Quaternion.identity);
                if (PlayerPrefs.GetString("Language", "English") == "English")
                {
                    StartCoroutine(TypeText("The Moles have arrived!\nQuick, hit them!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                }
                else
                {
                    StartCoroutine(TypeText("As Toupeiras chegaram!\nRápido, acerta-lhes!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                }
            }
            else if (LevelManager.CurrentLevelPlaying == 9 && LevelManager.InGemorCrystalMode == 0)
            {
                // Level 9 in normal mode shows the big-mole hint with TutorialWithMob raised. When
                // the typing ends, TypeText disables the balloon's collider, finding the balloon
                // by its clone name.
                TutorialWithMob = true;
                TutorialFinished = false;
                GameObject TheBallon = Instantiate(LeftTutorialBallon, new Vector3(-1.8f, 0.5f, -14f), Quaternion.identity);
                if (PlayerPrefs.GetString("Language", "English") == "English")
                {
                    StartCoroutine(TypeText("That Big Mole is Strong,\nHit Him Twice!!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                }
                else
                {
                    StartCoroutine(TypeText("A toupeira grande é forte,\nacerta-lhe duas vezes!!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                }
            }
            else if (LevelManager.CurrentLevelPlaying == 12 && LevelManager.InGemorCrystalMode == 0)
            {
                TutorialFinished = false;
                // Level 12's balloon gets its text from the prefab, with a Portuguese override, so
                // no TypeText runs. FastRead is therefore set to 1 directly, so the first
                // NextTutorial call advances instead of only finishing the typing.
                GameObject Go = Instantiate(MinionAndRottenTutorialBallon, new Vector3(-1.8f, 0.5f, -14f), Quaternion.identity);
                if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                {
                    Go.transform.FindChild("Text").GetComponent<TextMesh>().text = "     Nùo te deixes enganar!\n\t\t Nùo apanhes:\n\t\t   IGNORA:";
                    Go.transform.FindChild("Text2").GetComponent<TextMesh>().text = "     Nùo te deixes enganar!\n\t\t Nùo apanhes:\n\t\t   IGNORA:";
                }
                FastRead = 1;
            }
            else if (LevelManager.CurrentLevelPlaying == 13 && LevelManager.InGemorCrystalMode == 0)
            {
                // The tool tutorial runs once per save. A ToolsDiscovered value of 0 grants Tool1
                // and stores 1, and later plays of level 13 are marked finished at once. Level
                // 25's branch requires the value 1 written here.
                if (PlayerPrefs.GetInt("ToolsDiscovered") == 0)
                {
                    PlayerPrefs.SetInt("Tool1", 2);
                    PlayerPrefs.SetInt("ToolsDiscovered", 1);
                    TutorialWithMob = true;
                    TutorialFinished = false;
                    GameObject TheBallon = Instantiate(ToolTutorialBallon, new Vector3(1.8f, 0.5f, -14f), Quaternion.identity);
                    if (PlayerPrefs.GetString("Language", "English") == "English")
                    {
                        StartCoroutine(TypeText("Use This Power-Up\nto help you out!!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                    }
                    else
                    {
                        StartCoroutine(TypeText("Use este Power-Up\npara ajudá-lo!!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                    }
                }
                else
                {
                    TutorialFinished = true;
                }
            }
            else if (LevelManager.CurrentLevelPlaying == 15 && LevelManager.InGemorCrystalMode == 0)
            {
                TutorialFinished = false;
                // Level 15 reuses the challenge-message prefab in normal mode, so it hides the
                // challenge title and both crystal children and leaves only the text visible.
                GameObject Go = Instantiate(CrystalMessage);
                if (PlayerPrefs.GetString("Language", "English") == "English")
                {
                    Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "Keep your boss\namused!";
                    Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "Keep your boss\namused!";
                }
                else
                {
                    Go.transform.FindChild("TextMessage (1)").GetComponentInChildren<TextMesh>().text = "Mantenha o seu chefe\nentretido!";
                    Go.transform.FindChild("TextMessage (2)").GetComponentInChildren<TextMesh>().text = "Mantenha o seu chefe\nentretido!";
                }
                Go.transform.FindChild("Challenge Mode").gameObject.SetActive(false);
                Go.transform.FindChild("Crystais1").gameObject.SetActive(false);
                Go.transform.FindChild("Crystais2").gameObject.SetActive(false);
            }
            else if (LevelManager.CurrentLevelPlaying == 20 && LevelManager.InGemorCrystalMode == 0)
            {
                TutorialFinished = false;
                // Level 20 spawns the same left balloon as level 9, and TypeText finds it again by
                // the clone name "TutorialLeft(Clone)" to disable its collider once the typing
                // ends.
                GameObject TheBallon = Instantiate(LeftTutorialBallon, new Vector3(-1.8f, 0.5f, -14f), Quaternion.identity);
                if (PlayerPrefs.GetString("Language", "English") == "English")
                {
                    StartCoroutine(TypeText("This banana will give you\nthe power of thunder!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                }
                else
                {
                    StartCoroutine(TypeText("Esta banana lhe dará\no poder do relâmpago!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                }
            }
            else if (LevelManager.CurrentLevelPlaying == 25 && LevelManager.InGemorCrystalMode == 0)
            {
                // Runs only after level 13's tool tutorial has stored ToolsDiscovered 1, and it
                // stores 2 so that it runs once. The balloon is kept in CurrentBallon because
                // steps 1 and 2 in NextTutorial edit it.
                if (PlayerPrefs.GetInt("ToolsDiscovered") == 1)
                {
                    PlayerPrefs.SetFloat("Tool2", 2);
                    PlayerPrefs.SetInt("ToolsDiscovered", 2);
                    TutorialWithMob = true;
                    TutorialFinished = false;
                    CurrentBallon = Instantiate(ToolTutorialBallon, new Vector3(1.8f, 0.5f, -14f), Quaternion.identity);
                    if (PlayerPrefs.GetString("Language", "English") == "English")
                    {
                        StartCoroutine(TypeText("We unlocked the\n2nd Power-Up,\nthe Lightning Storm!", CurrentBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), CurrentBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                    }
                    else
                    {
                        StartCoroutine(TypeText("Desbloqueamos um novo\nPower-Up: a Tempestade\nde Relâmpagos!", CurrentBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), CurrentBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                    }
                }
                else
                {
                    TutorialFinished = true;
                }
            }
            else
            {
                // Any other level in normal mode has no tutorial, so it is marked finished
                // immediately.
                TutorialFinished = true;
            }
        }
        else
        {
            // Scenes other than the level menu and the game scene clear the hammer warning, so it
            // is not shown again later.
            HammerExTutorial = false;
        }
    }
    #region TUTORIALS ANIMÇAO TEXTOS
    /// <summary>
    /// Coroutine that types TheText one character at a time into both TextMesh objects, waiting one
    /// frame plus 0.04 seconds per letter; for example, the 24 characters of "Now The Moles
    /// are\nMAD!!!" take about a second. If FastRead becomes 1 mid-loop, as NextTutorial does, the
    /// full text is written and the loop stops. Afterwards it sets FastRead to 1 and, on some
    /// levels, disables the balloon's collider.
    /// </summary>
    IEnumerator TypeText(string TheText, TextMesh TheTextMesh, TextMesh TheTextMesh2)
    {
        // Set before the first yield. StartCoroutine runs the body up to that yield immediately,
        // so FastRead is already -1 when the caller returns, and a NextTutorial call during typing
        // then only skips to the full text.
        FastRead = -1;
        TheTextMesh.text = string.Empty;
        TheTextMesh2.text = string.Empty;
        foreach (char letter in TheText.ToCharArray())
        {
            if (FastRead == 1)
            {
                TheTextMesh.text = TheText;
                TheTextMesh2.text = TheText;
                break;
            }
            // When the first mesh is null, each letter is skipped without waiting, so the loop
            // ends at once with nothing typed.
            if (TheTextMesh != null)
            {
                TheTextMesh.text += letter;
                TheTextMesh2.text += letter;
                yield return 0;
                yield return new WaitForSeconds(0.04f);
            }
        }
        // Matches the exact English or Portuguese text of step 0 on level 5. When it finishes,
        // every sprite of CurrentBallon is shown, including Crystal2 and Gem2, which step 1 hides
        // again.
        if (TheText == "From now on, levels will\nhave a Time Attack:\nand Challenge Mode:" || TheText == "Os próximos nûveis terùo\num Contra-Relógio:\ne um Modo Desafio:")
        {
            SpriteRenderer[] allsprites = CurrentBallon.GetComponentsInChildren<SpriteRenderer>();
            foreach (SpriteRenderer sr in allsprites)
            {
                sr.enabled = true;
            }
        }
        // Marks the text as complete, so the next NextTutorial call advances the step instead of
        // finishing the typing.
        FastRead = 1;
        // From step 1 onward on level 5, finishing the text disables the kept balloon's collider
        // and ends the coroutine; at step 0 the collider stays on.
        if (LevelManager.CurrentLevelPlaying == 5 && Tutorial >= 1)
        {
            if (SceneManager.GetActiveScene().name == "Whack The Mole")
            {
                CurrentBallon.GetComponent<BoxCollider2D>().enabled = false;
                yield break;
            }
        }
        // Levels 9, 13 and 20 look up their balloon by the name Unity gives an instantiated copy
        // of the prefab, so this depends on that clone being active in the scene.
        if (LevelManager.CurrentLevelPlaying == 9)
        {
            if (SceneManager.GetActiveScene().name == "Whack The Mole")
            {
                GameObject.Find("TutorialLeft(Clone)").GetComponent<BoxCollider2D>().enabled = false;
                yield break;
            }
        }
        if (LevelManager.CurrentLevelPlaying == 13)
        {
            if (SceneManager.GetActiveScene().name == "Whack The Mole")
            {
                GameObject.Find("TutorialTool(Clone)").GetComponent<BoxCollider2D>().enabled = false;
                yield break;
            }
        }
        if (LevelManager.CurrentLevelPlaying == 20)
        {
            if (SceneManager.GetActiveScene().name == "Whack The Mole")
            {
                GameObject.Find("TutorialLeft(Clone)").GetComponent<BoxCollider2D>().enabled = false;
                yield break;
            }
        }
        // Level 25 disables the collider only at step 1. At step 2 NextTutorial enables it again
        // right after starting the typing, and nothing here turns it off, because Tutorial is then
        // 2.
        if (LevelManager.CurrentLevelPlaying == 25 && Tutorial == 1)
        {
            if (SceneManager.GetActiveScene().name == "Whack The Mole")
            {
                CurrentBallon.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Advances the tutorial for the current level and step. When called while a balloon is still
    /// typing (FastRead -1), it only sets FastRead to 1 so that TypeText writes the full text. When
    /// FastRead is 0 or 1 and the game scene is active, it runs the action for the current Tutorial
    /// value. It never changes Tutorial itself; in this class only HammerInstantiate and
    /// MinusBananas add one before calling it.
    /// </summary>
    public void NextTutorial()
    {
        if (FastRead == -1)
        {
            FastRead = 1;
        }
        else if (FastRead == 1 || FastRead == 0)
        {
            if (SceneManager.GetActiveScene().name == "Whack The Mole")
            {
                if (LevelManager.CurrentLevelPlaying == 0)
                {
                    if (Tutorial == 1)
                    {
                        GameObject TheBallon = Instantiate(LeftTutorialBallon, new Vector3(-1.8f, 0.5f, -14f), Quaternion.identity);
                        // Setting the minion animation's time to 0.15 starts that clip partway
                        // through instead of from its beginning.
                        TheBallon.transform.FindChild("GameObject").FindChild("Minion Shadow").GetComponent<Animation>()["TutorialMinion"].time = 0.15f;
                        if (PlayerPrefs.GetString("Language", "English") == "English")
                        {
                            StartCoroutine(TypeText("Just hit the ground\nto Freeze it up!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                        }
                        else
                        {
                            StartCoroutine(TypeText("Bata no chùo\npara apagar o fogo!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                        }
                    }
                    else if (Tutorial == 2)
                    {
                        // Step 2 spawns the action button and asks for 6 actions. Each
                        // HammerInstantiate call subtracts one, and the sixth brings Action to 0,
                        // moves Tutorial from 2 to 3 and runs step 3 below.
                        Instantiate(TutorialActionButton);
                        Action = 6;
                    }
                    else if (Tutorial == 2.5f)
                    {
                        GameObject TheBallon = Instantiate(LeftTutorialBallon, new Vector3(-1.8f, 0.5f, -14f), Quaternion.identity);
                        if (PlayerPrefs.GetString("Language", "English") == "English")
                        {
                            StartCoroutine(TypeText("Hit the ground, or you\nwill get your pants burned!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                        }
                        else
                        {
                            StartCoroutine(TypeText("Bata no chùo, ou você vai\nficar com suas calças\nqueimadas!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                        }
                    }
                    else if (Tutorial == 3)
                    {
                        // Step 3 spawns the puff and switches the camera animator to its "Loop"
                        // state. Rebind resets the animator before Play so the state starts fresh.
                        Instantiate(BigPuff);
                        CameraShake.enabled = true;
                        CameraShake.Rebind();
                        CameraShake.Play("Loop");
                    }
                    else if (Tutorial == 4)
                    {
                        GameObject TheBallon = Instantiate(LeftTutorialBallon, new Vector3(-1.8f, 0.5f, -14f), Quaternion.identity);
                        TheBallon.GetComponent<AudioSource>().clip = Resources.Load("MinionTalkAngryNONOISE") as AudioClip;
                        TheBallon.GetComponent<AudioSource>().Play();
                        if (PlayerPrefs.GetString("Language", "English") == "English")
                        {
                            StartCoroutine(TypeText("OMG!!\nWe Killed our Boss!!!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                        }
                        else
                        {
                            StartCoroutine(TypeText("OMG!! Nós\nmatamos o nosso Chefe!!!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                        }
                    }
                    else if (Tutorial == 5)
                    {
                        // Step 5 logs an analytics event with no parameters, switches to level
                        // 0.5, spawns the loading prefab taken from the "HUDS" object and reloads
                        // the same scene. That scene's Awake then resets Tutorial to 0 and shows
                        // the level 0.5 balloon.
                        Analytics.CustomEvent("Tutorial 1", new System.Collections.Generic.Dictionary<string, object>());
                        LevelManager.CurrentLevelPlaying = 0.5f;
                        Instantiate(GameObject.Find("HUDS").GetComponent<oClick>().LoadingPrefab);
                        SceneManager.LoadScene("Whack The Mole");
                    }
                }
                else if (LevelManager.CurrentLevelPlaying == 0.5f)
                {
                    if (Tutorial == 1)
                    {
                        GameObject TheBallon = Instantiate(LeftTutorialBallon, new Vector3(-1.8f, 0.5f, -14f), Quaternion.identity);
                        TheBallon.transform.FindChild("GameObject").FindChild("Minion Shadow").GetComponent<Animation>()["TutorialMinion"].time = 0.15f;
                        if (PlayerPrefs.GetString("Language", "English") == "English")
                        {
                            StartCoroutine(TypeText("Quick! Catch the bananas\nbefore they do!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                        }
                        else
                        {
                            StartCoroutine(TypeText("Rápido! Pegue as bananas\nantes que elas o façam!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                        }
                    }
                    else if (Tutorial == 2)
                    {
                        // Step 2 on level 0.5 marks the tutorial finished and asks for 10 banana
                        // actions; the tenth MinusBananas call moves Tutorial to 3 and runs the
                        // next branch.
                        TutorialFinished = true;
                        Action = 10;
                        Instantiate(NetShine, new Vector3(-5.7f, -3.8f, 0), Quaternion.identity);
                    }
                    else if (Tutorial == 3)
                    {
                        // Step 3 sets HUDManager.InPause and spawns the Great prefab, which Awake
                        // loads only for this level. It also sets FastRead to 1 because no text is
                        // typed, so the next call can advance to step 4.
                        HUDManager.InPause = true;
                        Instantiate(Great);
                        FastRead = 1;
                    }
                    else if (Tutorial == 4)
                    {
                        // Step 4 logs an analytics event, moves to level 1 and reloads the scene;
                        // unlike step 5 of level 0, it spawns no loading prefab.
                        Analytics.CustomEvent("Tutorial 2", new System.Collections.Generic.Dictionary<string, object>());
                        LevelManager.CurrentLevelPlaying = 1;
                        SceneManager.LoadScene("Whack The Mole");
                    }
                }
                else if (LevelManager.CurrentLevelPlaying == 1)
                {
                    // Level 1 has a single balloon, and step 1 only ends the tutorial.
                    if (Tutorial == 1)
                    {
                        TutorialFinished = true;
                    }
                }
                else if (LevelManager.CurrentLevelPlaying == 5)
                {
                    if (Tutorial == 0)
                    {
                        // The gem and crystal balloon is kept in CurrentBallon, so TypeText and the
                        // later steps can reveal its sprites and disable its collider.
                        CurrentBallon = Instantiate(GemAndCrystalTutorialBallon, new Vector3(-1.8f, 0.5f, -18f), Quaternion.identity);
                        if (PlayerPrefs.GetString("Language", "English") == "English")
                        {
                            StartCoroutine(TypeText("From now on, levels will\nhave a Time Attack:\nand Challenge Mode:", CurrentBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), CurrentBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                        }
                        else
                        {
                            StartCoroutine(TypeText("Os próximos nûveis terùo\num Contra-Relógio:\ne um Modo Desafio:", CurrentBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), CurrentBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                        }
                    }
                    else if (Tutorial == 1)
                    {
                        // Step 1 hides Crystal2 and Gem2, which TypeText showed at the end of step
                        // 0, and then types the next line into the same balloon.
                        SpriteRenderer[] allsprites = CurrentBallon.GetComponentsInChildren<SpriteRenderer>();
                        foreach (SpriteRenderer sr in allsprites)
                        {
                            if (sr.gameObject.name == "Crystal2" || sr.gameObject.name == "Gem2")
                            {
                                sr.enabled = false;
                            }
                        }
                        if (PlayerPrefs.GetString("Language", "English") == "English")
                        {
                            StartCoroutine(TypeText("You will need these\nshiny things to unlock\nfuture areas", CurrentBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), CurrentBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                        }
                        else
                        {
                            StartCoroutine(TypeText("Você vai precisar dessas\ncoisas brilhantes para\ndesbloquear áreas futuras", CurrentBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), CurrentBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                        }
                    }
                    else if (Tutorial == 2)
                    {
                        // Step 2 turns off the kept balloon's collider directly, whether or not
                        // TypeText's level 5 check already did so.
                        CurrentBallon.GetComponent<BoxCollider2D>().enabled = false;
                    }
                }
                else if (LevelManager.CurrentLevelPlaying == 12)
                {
                    // Levels 12 and 20 end their tutorial on any step from 1 upward.
                    if (Tutorial >= 1)
                    {
                        TutorialFinished = true;
                    }
                }
                else if (LevelManager.CurrentLevelPlaying == 20)
                {
                    if (Tutorial >= 1)
                    {
                        TutorialFinished = true;
                    }
                }
                else if (LevelManager.CurrentLevelPlaying == 25)
                {
                    if (Tutorial == 1)
                    {
                        // Step 1 turns on two highlight children of the kept balloon and types the
                        // button hint. Because Tutorial is 1, TypeText disables the collider when
                        // the typing ends.
                        CurrentBallon.transform.FindChild("ShinyTutorial1").gameObject.SetActive(true);
                        CurrentBallon.transform.FindChild("ShinyTutorial2").gameObject.SetActive(true);
                        if (PlayerPrefs.GetString("Language", "English") == "English")
                        {
                            StartCoroutine(TypeText("To use this one,\npress hammer AND\nnet buttons together", CurrentBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), CurrentBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                        }
                        else
                        {
                            StartCoroutine(TypeText("Para usar este, pressione\no botùo martelo E o\nbotùo rede em conjunto", CurrentBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), CurrentBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                        }
                    }
                    else if (Tutorial == 2)
                    {
                        // Step 2 swaps the highlights, lowers TutorialWithMob and re-enables the
                        // collider once typing has started, so the balloon can take input again.
                        // Step 3 or any later step finishes the tutorial.
                        CurrentBallon.transform.FindChild("ShinyTutorial1").gameObject.SetActive(false);
                        CurrentBallon.transform.FindChild("ShinyTutorial2").gameObject.SetActive(false);
                        CurrentBallon.transform.FindChild("ShinyTutorial3").gameObject.SetActive(true);
                        if (PlayerPrefs.GetString("Language", "English") == "English")
                        {
                            StartCoroutine(TypeText("This is consumable,\nthe more you held down\nthe more you use it", CurrentBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), CurrentBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                        }
                        else
                        {
                            StartCoroutine(TypeText("Isto é consumûvel\nquantos mais pressionar\nmais você usa-o", CurrentBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), CurrentBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
                        }
                        TutorialWithMob = false;
                        CurrentBallon.GetComponent<BoxCollider2D>().enabled = true;
                    }
                    else if (Tutorial >= 3)
                    {
                        TutorialFinished = true;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Spawns the fire hammer effect half a unit to the right of (x, y) at z -3, shakes the camera
    /// and counts Action down. Tutorial advances and NextTutorial runs only when the count reaches
    /// exactly 0. Because Awake starts Action at 0, calls made before a step sets it push it below
    /// zero and trigger nothing. FireHammerStrike is loaded in Awake only for level 0.
    /// </summary>
    public void HammerInstantiate(float x, float y)
    {
        Instantiate(FireHammerStrike, new Vector3(x + 0.5f, y, -3), Quaternion.identity);
        CameraShake.enabled = true;
        CameraShake.Rebind();
        CameraShake.Play("CameraShake");
        Action -= 1;
        if (Action == 0)
        {
            Tutorial += 1;
            NextTutorial();
        }
    }

    /// <summary>
    /// Same countdown as HammerInstantiate without the effect; for example, level 0.5 step 2 sets
    /// Action to 10, and the tenth call advances to step 3.
    /// </summary>
    public void MinusBananas()
    {
        Action -= 1;
        if (Action == 0)
        {
            Tutorial += 1;
            NextTutorial();
        }
    }

    /// <summary>
    /// The MoleMotherDead prefab is loaded in Awake only when level 0 is playing; on any other
    /// level the field stays null.
    /// </summary>
    public void MotherDeadInstantiate()
    {
        Instantiate(MoleMotherDead);
    }

    /// <summary>
    /// Shows the hammer-down balloon at the prefab's own position and replaces one already spawned
    /// in this scene. It also sets HammerExTutorial, so the level menu's Awake shows the warning
    /// again after the scene changes.
    /// </summary>
    public void HammerExhaustionTutorial()
    {
        if (AlreadyDidHammerDownTutorial == true)
        {
            Destroy(GameObject.Find("TutorialHammerEx(Clone)"));
        }
        GameObject TheBallon = Instantiate(HammerExTutorialBallon);
        if (PlayerPrefs.GetString("Language", "English") == "English")
        {
            StartCoroutine(TypeText("Hammer Down!\nGo help The Blacksmith!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
        }
        else
        {
            StartCoroutine(TypeText("Martelo danificado!\nVá ajudar o Ferreiro!", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
        }

        AlreadyDidHammerDownTutorial = true;
        HammerExTutorial = true;
    }

    /// <summary>
    /// Shows the scene's blacksmith balloon once per save. The "BlackSmithTutorial" key goes from
    /// 0, which is also what a missing key returns, to 1 right after the typing starts.
    /// </summary>
    public void BlackSmithTutorial()
    {
        if (PlayerPrefs.GetInt("BlackSmithTutorial") == 0)
        {
            BlackSmithBallon.SetActive(true);
            if (PlayerPrefs.GetString("Language", "English") == "English")
            {
                StartCoroutine(TypeText("Bananas\nwould help!!!", BlackSmithBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), BlackSmithBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
            }
            else
            {
                StartCoroutine(TypeText("Bananas\najudariam!!!", BlackSmithBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), BlackSmithBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
            }
            PlayerPrefs.SetInt("BlackSmithTutorial", 1);
        }
    }

    /// <summary>
    /// Spawns a right-side balloon at (-2, 2, -18) with the connection warning. It works in any
    /// scene and leaves Tutorial unchanged; FastRead changes only through TypeText.
    /// </summary>
    public void VideoRewardCheckInternetConnectionWarning()
    {
        GameObject TheBallon = Instantiate(RightTutorialBallon, new Vector3(-2f, 2f, -18f), Quaternion.identity);
        if (PlayerPrefs.GetString("Language", "English") == "English")
        {
            StartCoroutine(TypeText("Please Check\nInternet Connection", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
        }
        else
        {
            StartCoroutine(TypeText("Você tem internet?", TheBallon.transform.FindChild("Text").GetComponentInChildren<TextMesh>(), TheBallon.transform.FindChild("Text2").GetComponentInChildren<TextMesh>()));
        }
    }
    #endregion
}
