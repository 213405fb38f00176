/*
 * Fills in and animates a level results board, choosing its behaviour from the active scene. In
 * the "Level Menu" scene, Start shows a fixed summary for LevelManager.CurrentLevelPlaying: stored
 * stars, best score, the next-star target and the gem and crystal badges. It then turns the
 * component off. In any other scene, Start resets the board. StartCounting then either starts a
 * count-up or, for most scores of zero or below, shows the defeat board at once. Update either
 * counts up to HUDManager.SCORE while lighting stars (normal mode 0) or settles a gem or crystal
 * run on its first frame (modes 1 and 2). Each settled result shows its buttons, advances the
 * shared TimesToAppearAdMob counter and sets DisableScript so it happens once, while the
 * remove-ads pop-up check runs on every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuGrande : MonoBehaviour {
    /// <summary>
    /// Level and LevelOutline always receive identical text, so both references must be assigned in
    /// the scene.
    /// </summary>
    public TextMesh Level;
    public TextMesh LevelOutline;
    public TextMesh NextStarPoints;
    public Animator Star1;
    public Animator Star2;
    public Animator Star3;
    public GameObject EstrelaFail;
    public GameObject GemAnim;
    public GameObject CrystalAnim;

    /// <summary>
    /// Pontos and Pontos2 carry the current score, and MelhorPontos and MelhorPontos2 the best
    /// score; each pair is always written with the same text.
    /// </summary>
    public TextMesh Pontos;
    public TextMesh Pontos2;
    public TextMesh MelhorPontos;
    public TextMesh MelhorPontos2;
    /// <summary>
    /// Running value shown during the count-up. At 0 the count has not started; StartCounting sets
    /// it just above zero to start it, and Update raises it until it passes HUDManager.SCORE.
    /// </summary>
    private float IncreasingScore;
    /// <summary>
    /// Count-up speed in points per second, set to half the final score so the count takes about
    /// two seconds whatever the score; a score of 3000 grows at 1500 per second.
    /// </summary>
    private float AmoutIncrease;
    public GameObject MostraNext;
    public GameObject MostraMenu;
    public GameObject MostraRepeat;

    /// <summary>
    /// Badge sprites for gem and crystal. Activating their parent shows the badge, and the sprite
    /// is tinted full white with its shine object enabled only when LevelGems or LevelCrystals
    /// holds 1 for the level.
    /// </summary>
    public GameObject MostraGem;
    public GameObject MostraGemShine;

    public GameObject MostraCrystal;
    public GameObject MostraCrystalShine;

    public GameObject MostraX;

    /// <summary>
    /// MenuGrandeP plays "GemPlusCrystal" when badges are unlocked on a first clear;
    /// MenuGrandePiscaIF3Stars is an Animator that is only enabled by a three-star victory.
    /// </summary>
    public Animator MenuGrandeP;
    public Animator MenuGrandePiscaIF3Stars;
    public Animator MenuPequenoP;

    /// <summary>
    /// DrumsSom plays on this board's AudioSource when a normal-mode board starts; GemAndCrystalWon
    /// plays on the HUDManager object's AudioSource after a gem or crystal win.
    /// </summary>
    public AudioClip DrumsSom;
    public AudioClip GemAndCrystalWon;

    private bool SomAnterior;
    private LevelManager TheLevelManager;

    /// <summary>
    /// Static, so the count outlives this board and is shared by every instance. Each settled
    /// result adds one, AddMoby.ShowAdMob is tried on 3 and 6, and the count returns to 0 only
    /// after a showing on 6.
    /// </summary>
    public static int TimesToAppearAdMob;

    /// <summary>
    /// Raised outside this component and consumed by Update, which spawns one RemoveAdsPopUpPrefab
    /// per raise and lowers the flag again.
    /// </summary>
    public static bool ShowRemoveAdsPopUp;
    /// <summary>
    /// May be left unassigned; every settlement checks it for null before activating it.
    /// </summary>
    public GameObject HammerExhaustionBar;
    public GameObject RemoveAdsPopUpPrefab;

    /// <summary>
    /// Set once a result has been settled, so each settlement path in Update runs only once per
    /// board; the remove-ads check at the end of Update does not look at it.
    /// </summary>
    private bool DisableScript;

    /// <summary>
    /// Unity calls Start before the first Update; the active scene name decides between the static
    /// Level Menu summary and the live results board.
    /// </summary>
    void Start()
    {
        DisableScript = false;
        // The scene needs an object named exactly "LevelManager", otherwise Find returns null and
        // the GetComponent call throws.
        TheLevelManager = GameObject.Find("LevelManager").GetComponent<LevelManager>();
        IncreasingScore = 0.0f;
        // Read only once here, so the count-up speed follows the score as it was when the board
        // started.
        AmoutIncrease = HUDManager.SCORE / 2;

        // Language comes from PlayerPrefs with "English" as the default; only the exact value
        // "Portuguese" switches texts, and any other value gets the English ones. The same rule
        // applies to every language check below.
        if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
        {
            Level.text = "Nûvel " + LevelManager.CurrentLevelPlaying.ToString();
            LevelOutline.text = "Nûvel " + LevelManager.CurrentLevelPlaying.ToString();
        }
        else 
        {
            Level.text = "Level " + LevelManager.CurrentLevelPlaying.ToString();
            LevelOutline.text = "Level " + LevelManager.CurrentLevelPlaying.ToString();
        }

        if (SceneManager.GetActiveScene().name == "Level Menu")
        {
            // Turning off the board's own Animator and zeroing its local position leaves it placed
            // statically. MostraNext goes to the slot that the victory board also uses on levels
            // 15 and 30.
            GetComponent<Animator>().enabled = false;
            transform.localPosition = Vector3.zero;

            MostraNext.SetActive(true);
            MostraNext.transform.localPosition = new Vector3(0.0f, -2.2f, -0.1f);

            // LevelStars is indexed from zero, so level 1 reads slot 0. The checks cascade: 3
            // lights all three stars (Star3 with "LuzS"), 2 lights Star1 and Star2, 1 lights Star1
            // only, and 0 lights none.
            if (TheLevelManager.LevelStars[(int)LevelManager.CurrentLevelPlaying - 1] == 3)
            {
                Star3.Play("LuzS");
            }
            if (TheLevelManager.LevelStars[(int)LevelManager.CurrentLevelPlaying - 1] >= 2)
            {
                Star2.Play("LuzCerta");
            }
            if (TheLevelManager.LevelStars[(int)LevelManager.CurrentLevelPlaying - 1] >= 1)
            {
                Star1.Play("LuzCerta");
            }
            // The hint shows the score needed for the next star. The LevelPassScores column equals
            // the stars already held (0, 1 or 2), and each case places the hint at its own
            // position. With three stars no case matches and no hint is activated here.
            // LevelPassScores rows use the level number itself, not level minus one as LevelStars
            // does.
            if (TheLevelManager.LevelStars[(int)LevelManager.CurrentLevelPlaying - 1] == 0)
            {
                NextStarPoints.transform.parent.gameObject.SetActive(true);
                NextStarPoints.transform.parent.localPosition = new Vector3(-1.3f, 1.0f, -0.1f);

                NextStarPoints.text = GameObject.Find("LevelManager").GetComponent<LevelManager>().LevelPassScores[(int)LevelManager.CurrentLevelPlaying, 0].ToString();
            }
            else if (TheLevelManager.LevelStars[(int)LevelManager.CurrentLevelPlaying - 1] == 1)
            {
                NextStarPoints.transform.parent.gameObject.SetActive(true);
                NextStarPoints.transform.parent.localPosition = new Vector3(0.0f, 1.2f, -0.1f);

                NextStarPoints.text = GameObject.Find("LevelManager").GetComponent<LevelManager>().LevelPassScores[(int)LevelManager.CurrentLevelPlaying, 1].ToString();
            }
            else if (TheLevelManager.LevelStars[(int)LevelManager.CurrentLevelPlaying - 1] == 2)
            {
                NextStarPoints.transform.parent.gameObject.SetActive(true);
                NextStarPoints.transform.parent.localPosition = new Vector3(1.88f, 1.9f, -0.1f);

                NextStarPoints.text = GameObject.Find("LevelManager").GetComponent<LevelManager>().LevelPassScores[(int)LevelManager.CurrentLevelPlaying, 2].ToString();
            }

            // The summary shows no current score, only the stored best score from the LevelScores
            // array.
            Pontos.text = string.Empty;
            Pontos2.text = string.Empty;
            if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
            {
                MelhorPontos.text = "Melhor Pontuaçùo: " + TheLevelManager.LevelScores[(int)LevelManager.CurrentLevelPlaying - 1];
                MelhorPontos2.text = "Melhor Pontuaçùo: " + TheLevelManager.LevelScores[(int)LevelManager.CurrentLevelPlaying - 1];
            }
            else
            {
                MelhorPontos.text = "HighScore: " + TheLevelManager.LevelScores[(int)LevelManager.CurrentLevelPlaying - 1];
                MelhorPontos2.text = "HighScore: " + TheLevelManager.LevelScores[(int)LevelManager.CurrentLevelPlaying - 1];
            }

            // Badges apply only to levels 5–14 and 20–29, and only to levels already passed:
            // CurrentLevelPlaying must be below the "CurrentLevelToPass" preference, which
            // defaults to 0, so with no saved value nothing shows. With the preference at 12,
            // level 9 shows badges and level 12 does not.
            if (LevelManager.CurrentLevelPlaying >= 5 && LevelManager.CurrentLevelPlaying <= 14 ||
                LevelManager.CurrentLevelPlaying >= 20 && LevelManager.CurrentLevelPlaying <= 29)
            {
                if (LevelManager.CurrentLevelPlaying < PlayerPrefs.GetInt("CurrentLevelToPass", 0))
                {
                    MostraGem.transform.parent.gameObject.SetActive(true);
                    MostraCrystal.transform.parent.gameObject.SetActive(true);

                    // A badge keeps the sprite's existing color unless its entry is exactly 1;
                    // then the sprite turns full white at full alpha and its shine is enabled.
                    if (TheLevelManager.LevelGems[(int)LevelManager.CurrentLevelPlaying - 1] == 1)
                    {
                        MostraGem.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                        MostraGemShine.SetActive(true);
                    }

                    if (TheLevelManager.LevelCrystals[(int)LevelManager.CurrentLevelPlaying - 1] == 1)
                    {
                        MostraCrystal.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                        MostraCrystalShine.SetActive(true);
                    }
                }
            }

            // Turning the component off stops Update for this board, so neither the count-up nor
            // the remove-ads check runs in the Level Menu scene.
            enabled = false;
        }
        else
        {
            // InGemorCrystalMode is 0 for a normal run and 1 or 2 for gem or crystal runs. A
            // normal board starts the drums, shows Star1 as "EstrelaFixe" and a score of 0, and
            // blanks the best score until the count settles.
            if (LevelManager.InGemorCrystalMode == 0)
            {
                GetComponent<AudioSource>().clip = DrumsSom;
                GetComponent<AudioSource>().Play();

                Star1.Play("EstrelaFixe");

                if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                {
                    Pontos.text = "Pontuaçùo: 0";
                    Pontos2.text = "Pontuaçùo: 0";
                }
                else
                {
                    Pontos.text = "Score: 0";
                    Pontos2.text = "Score: 0";
                }

                MelhorPontos.text = string.Empty;
                MelhorPontos2.text = string.Empty;
            }
            else
            {
                // Gem and crystal runs show no score, best score or stars at this point; their
                // result appears only when Update settles it.
                Pontos.text = string.Empty;
                Pontos2.text = string.Empty;
                MelhorPontos.text = string.Empty;
                MelhorPontos2.text = string.Empty;

                Star1.gameObject.SetActive(false);
                Star2.gameObject.SetActive(false);
                Star3.gameObject.SetActive(false);
            }

            // MostraX is hidden on every gameplay board; only the Level Menu summary leaves it as
            // placed in the scene.
            MostraX.SetActive(false);
        }
    }

    /// <summary>
    /// A positive score only sets IncreasingScore to 0.001, which is what Update's count-up waits
    /// for. A score of zero or below shows the defeat board directly, except on levels 14 and 26
    /// with a negative score, where the condition below is false and nothing happens here. If this
    /// ran before Start, Start would overwrite the texts and stars set here.
    /// </summary>
    void StartCounting()
    {
        if (HUDManager.SCORE > 0)
        {
            // 0.001 is just above zero, so the first Update frame passes the IncreasingScore > 0
            // check; the text is written with an (int) cast, so the fraction never shows.
            IncreasingScore = 0.001f;
        }
        else if ((LevelManager.CurrentLevelPlaying != 14 && LevelManager.CurrentLevelPlaying != 26) ||
                 ((LevelManager.CurrentLevelPlaying == 14 || LevelManager.CurrentLevelPlaying == 26) && HUDManager.SCORE >= 0))
        {
            if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
            {
                Pontos.text = "Pontuaçùo: " + HUDManager.SCORE.ToString();
                Pontos2.text = "Pontuaçùo: " + HUDManager.SCORE.ToString();
            }
            else
            {
                Pontos.text = "Score: " + HUDManager.SCORE.ToString();
                Pontos2.text = "Score: " + HUDManager.SCORE.ToString();
            }

            // BgDefeat is loaded by name from a Resources folder; the as cast yields null if the
            // asset is missing or is not an AudioClip.
            GetComponent<AudioSource>().clip = Resources.Load("BgDefeat") as AudioClip;
            GetComponent<AudioSource>().Play();
            MostraMenu.SetActive(true);
            MostraRepeat.SetActive(true);
            EstrelaFail.SetActive(true);
            Star1.Play("EstrelaMa");

            // The normal-mode objective is column 0 of LevelPassScores, placed where the Level
            // Menu summary puts its zero-star hint.
            if (LevelManager.InGemorCrystalMode == 0)
            {
                //GameOver

                NextStarPoints.transform.parent.gameObject.SetActive(true);
                NextStarPoints.transform.parent.localPosition = new Vector3(-1.3f, 1.0f, -0.1f);

                if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                {
                    // During play the best score comes from the static
                    // LevelManager.CurrentLevelHiScore, while the Level Menu summary reads the
                    // LevelScores array.
                    MelhorPontos.text = "Melhor Pontuaçùo: " + LevelManager.CurrentLevelHiScore;
                    MelhorPontos2.text = "Melhor Pontuaçùo: " + LevelManager.CurrentLevelHiScore;

                    NextStarPoints.text = "Objectivo:\n\n" + GameObject.Find("LevelManager").GetComponent<LevelManager>().LevelPassScores[(int)LevelManager.CurrentLevelPlaying, 0].ToString();
                }
                else
                {
                    MelhorPontos.text = "HighScore: " + LevelManager.CurrentLevelHiScore;
                    MelhorPontos2.text = "HighScore: " + LevelManager.CurrentLevelHiScore;

                    NextStarPoints.text = "Objective:\n\n" + GameObject.Find("LevelManager").GetComponent<LevelManager>().LevelPassScores[(int)LevelManager.CurrentLevelPlaying, 0].ToString();
                }
            }
            #region GemMode
            // Gem mode's objective uses column 3 and crystal mode's uses column 4, both placed
            // higher than the normal objective. In crystal mode, levels 14 and 26 show a fixed
            // -100 instead, in line with Update, where crystal mode on those levels is won only by
            // a negative score.
            if (LevelManager.InGemorCrystalMode == 1)
            {
                //Gem Mode
                NextStarPoints.transform.parent.gameObject.SetActive(true);
                NextStarPoints.transform.parent.localPosition = new Vector3(-1.3f, 1.7f, -0.1f);

                if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                {
                    NextStarPoints.text = "Objectivo:\n\n" + GameObject.Find("LevelManager").GetComponent<LevelManager>().LevelPassScores[(int)LevelManager.CurrentLevelPlaying, 3].ToString();
                }
                else
                {
                    NextStarPoints.text = "Objective:\n\n" + GameObject.Find("LevelManager").GetComponent<LevelManager>().LevelPassScores[(int)LevelManager.CurrentLevelPlaying, 3].ToString();
                }
            }
            #endregion
            #region CrystalMode
            else if (LevelManager.InGemorCrystalMode == 2)
            {
                //Crystal Mode
                NextStarPoints.transform.parent.gameObject.SetActive(true);
                NextStarPoints.transform.parent.localPosition = new Vector3(-1.3f, 1.7f, -0.1f);

                if (LevelManager.CurrentLevelPlaying != 14 && LevelManager.CurrentLevelPlaying != 26)
                {
                    if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                    {
                        NextStarPoints.text = "Objectivo:\n\n" + GameObject.Find("LevelManager").GetComponent<LevelManager>().LevelPassScores[(int)LevelManager.CurrentLevelPlaying, 4].ToString();
                    }
                    else
                    {
                        NextStarPoints.text = "Objective:\n\n" + GameObject.Find("LevelManager").GetComponent<LevelManager>().LevelPassScores[(int)LevelManager.CurrentLevelPlaying, 4].ToString();
                    }
                }
                else
                {
                    if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                    {
                        NextStarPoints.text = "Objectivo:\n\n-100";
                    }
                    else
                    {
                        NextStarPoints.text = "Objective:\n\n-100";
                    }
                }
            }
            #endregion

            // Every settled result advances this shared counter. On 3 and 6 an ad is tried if
            // AddMoby.AdMobCarregado is true and the "RemoveAdsAndHammerBroken" preference is 0.
            // Trace: 1, 2, 3 (ad), 4, 5, 6 (ad, back to 0). A count of 3 with no ad still moves on
            // to 4 next time.
            TimesToAppearAdMob += 1;
            if (TimesToAppearAdMob == 3 || TimesToAppearAdMob == 6)
            {
                if (AddMoby.AdMobCarregado && PlayerPrefs.GetInt("RemoveAdsAndHammerBroken", 0) == 0)
                {
                    AddMoby.ShowAdMob();
                    if (TimesToAppearAdMob == 6)
                    {
                        TimesToAppearAdMob = 0;
                    }
                }
            }

            if (HammerExhaustionBar != null)
            {
                HammerExhaustionBar.SetActive(true);
            }

            // Same badge rule as in Start: already passed levels in 5–14 and 20–29 show their
            // parents, and the earned gem or crystal is lit.
            if (LevelManager.CurrentLevelPlaying >= 5 && LevelManager.CurrentLevelPlaying <= 14 ||
                LevelManager.CurrentLevelPlaying >= 20 && LevelManager.CurrentLevelPlaying <= 29)
            {
                if (LevelManager.CurrentLevelPlaying < PlayerPrefs.GetInt("CurrentLevelToPass", 0))
                {
                    MostraGem.transform.parent.gameObject.SetActive(true);
                    MostraCrystal.transform.parent.gameObject.SetActive(true);

                    if (TheLevelManager.LevelGems[(int)LevelManager.CurrentLevelPlaying - 1] == 1)
                    {
                        MostraGem.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                        MostraGemShine.SetActive(true);
                    }

                    if (TheLevelManager.LevelCrystals[(int)LevelManager.CurrentLevelPlaying - 1] == 1)
                    {
                        MostraCrystal.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                        MostraCrystalShine.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// In normal mode, each frame advances the count-up; once the count passes the final score,
    /// victory or defeat is settled once. Gem and crystal modes settle on the first frame instead.
    /// The remove-ads check at the end runs on every frame in any mode.
    /// </summary>
    void Update()
    {
        if (LevelManager.InGemorCrystalMode == 0 && DisableScript == false)
        {
            // The counter advances only once StartCounting has nudged it above zero, and while it
            // is at or below the final score. Once it passes, the else branch settles the result
            // and sets DisableScript. A score of 0 or less is settled by StartCounting alone.
            if (IncreasingScore > 0 && IncreasingScore <= HUDManager.SCORE)
            {
                // Scaled by frame time, so the speed does not depend on frame rate: with
                // AmoutIncrease 1500 and a 0.02-second frame, the count gains 30.
                IncreasingScore += AmoutIncrease * Time.deltaTime;

                // When a step reaches or passes the final score, the else branch runs in that same
                // frame, so the last text shown is the exact score rather than the overshoot.
                if (HUDManager.SCORE > IncreasingScore) //normal increase
                {
                    if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                    {
                        Pontos.text = "Pontuaçùo: " + (int)IncreasingScore;
                        Pontos2.text = "Pontuaçùo: " + (int)IncreasingScore;
                    }
                    else
                    {
                        Pontos.text = "Score: " + (int)IncreasingScore;
                        Pontos2.text = "Score: " + (int)IncreasingScore;
                    }

                    // Stars blink as the count passes LevelManager.Star1Score, Star2Score and
                    // Star3Score. The highest threshold is checked first, so only the best one
                    // reached applies, and below Star1Score no star animation changes. With
                    // thresholds 1000, 2000 and 3000 and a count of 2500, Star1 and Star2 blink
                    // and Star3 shows "EstrelaFixe".
                    if (IncreasingScore >= LevelManager.Star3Score)
                    {
                        Star1.Play("EstrelaPisca");
                        Star2.Play("EstrelaPisca");
                        Star3.Play("EstrelaPisca");
                    }
                    else if (IncreasingScore >= LevelManager.Star2Score)
                    {
                        Star1.Play("EstrelaPisca");
                        Star2.Play("EstrelaPisca");
                        Star3.Play("EstrelaFixe");
                    }
                    else if (IncreasingScore >= LevelManager.Star1Score)
                    {
                        Star1.Play("EstrelaPisca");
                        Star2.Play("EstrelaFixe");
                    }
                }
                else //when it reaches HUDManager.SCORE
                {
                    #region GameOver
                    LevelManager.InGemorCrystalMode = 0;

                    if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                    {
                        Pontos.text = "Pontuaçùo: " + HUDManager.SCORE;
                        Pontos2.text = "Pontuaçùo: " + HUDManager.SCORE;
                    }
                    else
                    {
                        Pontos.text = "Score: " + HUDManager.SCORE;
                        Pontos2.text = "Score: " + HUDManager.SCORE;
                    }

                    // The counter is pinned to the final score. An equal value still passes the
                    // range check at the top of Update, so it is DisableScript below that stops
                    // further counting.
                    IncreasingScore = HUDManager.SCORE;

                    if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                    {
                        MelhorPontos.text = "Melhor Pontuaçùo: " + LevelManager.CurrentLevelHiScore;
                        MelhorPontos2.text = "Melhor Pontuaçùo: " + LevelManager.CurrentLevelHiScore;
                    }
                    else
                    {
                        MelhorPontos.text = "HighScore: " + LevelManager.CurrentLevelHiScore;
                        MelhorPontos2.text = "HighScore: " + LevelManager.CurrentLevelHiScore;
                    }

                    // A CurrentLevelStars of -1 is handled as a defeat, and any other value as a
                    // victory. The defeat board matches StartCounting's normal-mode one: BgDefeat,
                    // the failed star, and the column 0 objective at the same position.
                    if (LevelManager.CurrentLevelStars == -1)
                    {
                        GetComponent<AudioSource>().clip = Resources.Load("BgDefeat") as AudioClip;
                        GetComponent<AudioSource>().Play();
                        EstrelaFail.SetActive(true);
                        Star1.Play("EstrelaMa");

                        NextStarPoints.transform.parent.gameObject.SetActive(true);
                        NextStarPoints.transform.parent.localPosition = new Vector3(-1.3f, 1.0f, -0.1f);

                        if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                        {
                            NextStarPoints.text = "Objectivo:\n\n" + GameObject.Find("LevelManager").GetComponent<LevelManager>().LevelPassScores[(int)LevelManager.CurrentLevelPlaying, 0].ToString();
                        }
                        else
                        {
                            NextStarPoints.text = "Objective:\n\n" + GameObject.Find("LevelManager").GetComponent<LevelManager>().LevelPassScores[(int)LevelManager.CurrentLevelPlaying, 0].ToString();
                        }

                        // Same shared ad counter and rule as in StartCounting; each settled defeat
                        // counts once.
                        TimesToAppearAdMob += 1;
                        if (TimesToAppearAdMob == 3 || TimesToAppearAdMob == 6)
                        {
                            if (AddMoby.AdMobCarregado && PlayerPrefs.GetInt("RemoveAdsAndHammerBroken", 0) == 0)
                            {
                                AddMoby.ShowAdMob();
                                if (TimesToAppearAdMob == 6)
                                {
                                    TimesToAppearAdMob = 0;
                                }
                            }
                        }
                        if (HammerExhaustionBar != null)
                        {
                            HammerExhaustionBar.SetActive(true);
                        }

                        // A defeat always offers Menu and Repeat, never Next.
                        MostraMenu.SetActive(true);
                        MostraRepeat.SetActive(true);

                        if (LevelManager.CurrentLevelPlaying >= 5 && LevelManager.CurrentLevelPlaying <= 14 ||
                            LevelManager.CurrentLevelPlaying >= 20 && LevelManager.CurrentLevelPlaying <= 29)
                        {
                            if (LevelManager.CurrentLevelPlaying < PlayerPrefs.GetInt("CurrentLevelToPass", 0))
                            {
                                MostraGem.transform.parent.gameObject.SetActive(true);
                                MostraCrystal.transform.parent.gameObject.SetActive(true);

                                if (TheLevelManager.LevelGems[(int)LevelManager.CurrentLevelPlaying - 1] == 1)
                                {
                                    MostraGem.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                                    MostraGemShine.SetActive(true);
                                }

                                if (TheLevelManager.LevelCrystals[(int)LevelManager.CurrentLevelPlaying - 1] == 1)
                                {
                                    MostraCrystal.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                                    MostraCrystalShine.SetActive(true);
                                }
                            }
                        }
                    }
                    #endregion
                    else //Victory
                    {
                        // A victory switches this board's source to BgVictory and shows the Next
                        // button before the stars are set.
                        GetComponent<AudioSource>().clip = Resources.Load("BgVictory") as AudioClip;
                        GetComponent<AudioSource>().Play();
                        MostraNext.SetActive(true);

                        // On badge levels, a HUDManager.CurrentLevelToPass that differs from the
                        // saved "CurrentLevelToPass" preference counts as a first clear. The
                        // "GemPlusCrystal" animation plays and the GameEngine object's Tutorials
                        // component is advanced with NextTutorial. Otherwise the earned gem and
                        // crystal are shown as in Start.
                        if (LevelManager.CurrentLevelPlaying >= 5 && LevelManager.CurrentLevelPlaying <= 14 ||
                            LevelManager.CurrentLevelPlaying >= 20 && LevelManager.CurrentLevelPlaying <= 29)
                        {
                            if (HUDManager.CurrentLevelToPass != PlayerPrefs.GetInt("CurrentLevelToPass", 0))
                            {
                                MostraGem.transform.parent.gameObject.SetActive(true);
                                MostraCrystal.transform.parent.gameObject.SetActive(true);

                                MenuGrandeP.Play("GemPlusCrystal");

                                GameObject.Find("GameEngine").GetComponent<Tutorials>().NextTutorial();
                            }
                            else
                            {
                                MostraGem.transform.parent.gameObject.SetActive(true);
                                MostraCrystal.transform.parent.gameObject.SetActive(true);

                                if (TheLevelManager.LevelGems[(int)LevelManager.CurrentLevelPlaying - 1] == 1)
                                {
                                    MostraGem.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                                    MostraGemShine.SetActive(true);
                                }

                                if (TheLevelManager.LevelCrystals[(int)LevelManager.CurrentLevelPlaying - 1] == 1)
                                {
                                    MostraCrystal.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                                    MostraCrystalShine.SetActive(true);
                                }
                            }
                        }

                        // Star1 always lights on a victory. Star2 and Star3 either light or play
                        // "EstrelaMa", and three stars also enable MenuGrandePiscaIF3Stars.
                        Star1.Play("LuzCerta");

                        if (LevelManager.CurrentLevelStars >= 2)
                        {
                            Star2.Play("LuzCerta");
                        }
                        else
                        {
                            Star2.Play("EstrelaMa");
                        }

                        #region 3 Stars
                        if (LevelManager.CurrentLevelStars >= 3)
                        {
                            Star3.Play("LuzS");

                            MenuGrandePiscaIF3Stars.enabled = true;
                        }
                        else
                        {
                            Star3.Play("EstrelaMa");
                        }
                        #endregion

                        #region NextWorkWhenFailBoard
                        // The next-star hint mirrors the Level Menu one: 2 stars show column 2 and
                        // 1 star shows column 1, each at its own position. Other star counts show
                        // no hint.
                        if (LevelManager.CurrentLevelStars == 2)
                        {
                            NextStarPoints.transform.parent.gameObject.SetActive(true);
                            NextStarPoints.transform.parent.localPosition = new Vector3(1.88f, 1.9f, -0.1f);

                            NextStarPoints.text = GameObject.Find("LevelManager").GetComponent<LevelManager>().LevelPassScores[(int)LevelManager.CurrentLevelPlaying, 2].ToString();
                        }
                        else if (LevelManager.CurrentLevelStars == 1)
                        {
                            NextStarPoints.transform.parent.gameObject.SetActive(true);
                            NextStarPoints.transform.parent.localPosition = new Vector3(0.0f, 1.2f, -0.1f);

                            NextStarPoints.text = GameObject.Find("LevelManager").GetComponent<LevelManager>().LevelPassScores[(int)LevelManager.CurrentLevelPlaying, 1].ToString();
                        }
                        #endregion

                        TimesToAppearAdMob += 1;
                        if (TimesToAppearAdMob == 3 || TimesToAppearAdMob == 6)
                        {
                            if (AddMoby.AdMobCarregado && PlayerPrefs.GetInt("RemoveAdsAndHammerBroken", 0) == 0)
                            {
                                AddMoby.ShowAdMob();
                                if (TimesToAppearAdMob == 6)
                                {
                                    TimesToAppearAdMob = 0;
                                }
                            }
                        }

                        if (HammerExhaustionBar != null)
                        {
                            HammerExhaustionBar.SetActive(true);
                        }
                        // Levels 15 and 30 get only the Next button, moved to the slot the Level
                        // Menu summary uses; every other level also shows Menu and Repeat.
                        if (LevelManager.CurrentLevelPlaying == 15 || LevelManager.CurrentLevelPlaying == 30) //último níível
                        {
                            MostraNext.transform.localPosition = new Vector3(0.0f, -2.2f, -0.1f);
                        }
                        else
                        {
                            MostraMenu.SetActive(true);
                            MostraRepeat.SetActive(true);
                        }
                    }
                    // Set after both outcomes, ending the count-up and settlement for this board.
                    DisableScript = true;
                }
            }
        }
        else if (LevelManager.InGemorCrystalMode == 1 || LevelManager.InGemorCrystalMode == 2)
        {
            // Gem and crystal runs have no count-up; the result is decided on the first frame in
            // which the flag is clear.
            if (DisableScript == false)
            {
                #region Victory
                // Win rule, case by case: on any level other than 14 and 26, either mode needs the
                // score to reach Star1Score. On 14 and 26, gem mode also needs Star1Score, but
                // crystal mode needs a score below zero. So crystal mode on level 26 wins with -40
                // and loses with 0.
                if ((HUDManager.SCORE >= LevelManager.Star1Score && LevelManager.CurrentLevelPlaying != 14 && LevelManager.CurrentLevelPlaying != 26) ||
                    (
                        (LevelManager.InGemorCrystalMode == 1 && ((LevelManager.CurrentLevelPlaying == 14 || LevelManager.CurrentLevelPlaying == 26) && HUDManager.SCORE >= LevelManager.Star1Score)) ||
                        (LevelManager.InGemorCrystalMode == 2 && (LevelManager.CurrentLevelPlaying == 14 || LevelManager.CurrentLevelPlaying == 26) && HUDManager.SCORE < 0)
                    )
                   )
                {
                    // The win sound plays on the HUDManager object's AudioSource with looping
                    // turned off, while this board's own source plays BgVictory.
                    GameObject.Find("HUDManager").GetComponent<AudioSource>().clip = GemAndCrystalWon;
                    GameObject.Find("HUDManager").GetComponent<AudioSource>().Play();
                    GameObject.Find("HUDManager").GetComponent<AudioSource>().loop = false;

                    if (LevelManager.InGemorCrystalMode == 1)
                    {
                        GemAnim.SetActive(true);
                    }
                    else if (LevelManager.InGemorCrystalMode == 2)
                    {
                        CrystalAnim.SetActive(true);
                    }

                    GetComponent<AudioSource>().clip = Resources.Load("BgVictory") as AudioClip;
                    GetComponent<AudioSource>().Play();
                    MostraNext.SetActive(true);

                    // Unlike the normal-mode victory, both badge parents are shown here on any
                    // level, with no level-range or passed-level check; the earned ones are then
                    // lit.
                    MostraGem.transform.parent.gameObject.SetActive(true);
                    MostraCrystal.transform.parent.gameObject.SetActive(true);

                    if (TheLevelManager.LevelGems[(int)LevelManager.CurrentLevelPlaying - 1] == 1)
                    {

                        MostraGem.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                        MostraGemShine.SetActive(true);
                    }

                    if (TheLevelManager.LevelCrystals[(int)LevelManager.CurrentLevelPlaying - 1] == 1)
                    {
                        MostraCrystal.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                        MostraCrystalShine.SetActive(true);
                    }

                    TimesToAppearAdMob += 1;
                    if (TimesToAppearAdMob == 3 || TimesToAppearAdMob == 6)
                    {
                        if (AddMoby.AdMobCarregado && PlayerPrefs.GetInt("RemoveAdsAndHammerBroken", 0) == 0)
                        {
                            AddMoby.ShowAdMob();
                            if (TimesToAppearAdMob == 6)
                            {
                                TimesToAppearAdMob = 0;
                            }
                        }
                    }
                    if (HammerExhaustionBar != null)
                    {
                        HammerExhaustionBar.SetActive(true);
                    }
                }
                #endregion
                else //DIE Victory
                {
                    // A loss in gem or crystal mode shows the actual score at once, with the same
                    // mode objective as StartCounting: column 3, column 4, or -100 on levels 14
                    // and 26 in crystal mode.
                    GetComponent<AudioSource>().clip = Resources.Load("BgDefeat") as AudioClip;
                    GetComponent<AudioSource>().Play();
                    EstrelaFail.SetActive(true);

                    Star1.Play("EstrelaMa");

                    if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                    {
                        Pontos.text = "Pontuaçùo: " + HUDManager.SCORE;
                        Pontos2.text = "Pontuaçùo: " + HUDManager.SCORE;
                    }
                    else
                    {
                        Pontos.text = "Score: " + HUDManager.SCORE;
                        Pontos2.text = "Score: " + HUDManager.SCORE;
                    }

                    if (LevelManager.InGemorCrystalMode == 1) //Gem
                    {
                        NextStarPoints.transform.parent.gameObject.SetActive(true);
                        NextStarPoints.transform.parent.localPosition = new Vector3(-1.3f, 1.7f, -0.1f);

                        if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                        {
                            NextStarPoints.text = "Objectivo:\n\n" + GameObject.Find("LevelManager").GetComponent<LevelManager>().LevelPassScores[(int)LevelManager.CurrentLevelPlaying, 3].ToString();
                        }
                        else
                        {
                            NextStarPoints.text = "Objective:\n\n" + GameObject.Find("LevelManager").GetComponent<LevelManager>().LevelPassScores[(int)LevelManager.CurrentLevelPlaying, 3].ToString();
                        }
                    }
                    else if (LevelManager.InGemorCrystalMode == 2) //Crystal
                    {
                        NextStarPoints.transform.parent.gameObject.SetActive(true);
                        NextStarPoints.transform.parent.localPosition = new Vector3(-1.3f, 1.7f, -0.1f);

                        if (LevelManager.CurrentLevelPlaying != 14 && LevelManager.CurrentLevelPlaying != 26)
                        {
                            if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                            {
                                NextStarPoints.text = "Objectivo:\n\n" + GameObject.Find("LevelManager").GetComponent<LevelManager>().LevelPassScores[(int)LevelManager.CurrentLevelPlaying, 4].ToString();
                            }
                            else
                            {
                                NextStarPoints.text = "Objective:\n\n" + GameObject.Find("LevelManager").GetComponent<LevelManager>().LevelPassScores[(int)LevelManager.CurrentLevelPlaying, 4].ToString();
                            }
                        }
                        else
                        {
                            if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                            {
                                NextStarPoints.text = "Objectivo:\n\n-100";
                            }
                            else
                            {
                                NextStarPoints.text = "Objective:\n\n-100";
                            }
                        }
                    }

                    TimesToAppearAdMob += 1;
                    if (TimesToAppearAdMob == 3 || TimesToAppearAdMob == 6)
                    {
                        if (AddMoby.AdMobCarregado && PlayerPrefs.GetInt("RemoveAdsAndHammerBroken", 0) == 0)
                        {
                            AddMoby.ShowAdMob();
                            if (TimesToAppearAdMob == 6)
                            {
                                TimesToAppearAdMob = 0;
                            }
                        }
                    }
                    if (HammerExhaustionBar != null)
                    {
                        HammerExhaustionBar.SetActive(true);
                    }


                    // Same badge rule as the other defeat paths: only levels 5–14 and 20–29 that
                    // were already passed show badges.
                    if (LevelManager.CurrentLevelPlaying >= 5 && LevelManager.CurrentLevelPlaying <= 14 ||
                        LevelManager.CurrentLevelPlaying >= 20 && LevelManager.CurrentLevelPlaying <= 29)
                    {
                        if (LevelManager.CurrentLevelPlaying < PlayerPrefs.GetInt("CurrentLevelToPass", 0))
                        {
                            MostraGem.transform.parent.gameObject.SetActive(true);
                            MostraCrystal.transform.parent.gameObject.SetActive(true);

                            if (TheLevelManager.LevelGems[(int)LevelManager.CurrentLevelPlaying - 1] == 1)
                            {
                                MostraGem.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                                MostraGemShine.SetActive(true);
                            }

                            if (TheLevelManager.LevelCrystals[(int)LevelManager.CurrentLevelPlaying - 1] == 1)
                            {
                                MostraCrystal.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                                MostraCrystalShine.SetActive(true);
                            }
                        }
                    }
                }

                // Both outcomes of a gem or crystal run end with Menu and Repeat shown; a win also
                // shows Next.
                MostraMenu.SetActive(true);
                MostraRepeat.SetActive(true);
                DisableScript = true;
            }
        }

        // Checked on every frame, whatever the mode or the state of DisableScript, as long as the
        // component is enabled.
        if (ShowRemoveAdsPopUp)
        {
            ShowRemoveAdsPopUp = false;

            // The pop-up is created with no parent, at the prefab's own position.
            GameObject RemoveAds = MonoBehaviour.Instantiate(RemoveAdsPopUpPrefab);
            if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
            {
                // Only Portuguese relabels the pop-up; English keeps the prefab's texts. Each
                // FindChild chain must match the prefab's hierarchy exactly, since a missing name
                // returns null and the next call in the chain throws.
                RemoveAds.transform.FindChild("Box1").FindChild("Spark").FindChild("Remove Ads").GetComponent<TextMesh>().text = "Remover Publicidade?";
                RemoveAds.transform.FindChild("Box1").FindChild("Spark").FindChild("Remove Ads").localScale = new Vector3(0.01f, 0.01f, 1f);
                RemoveAds.transform.FindChild("Box1").FindChild("Spark (2)").FindChild("Spark (1)").FindChild("Remove Ads").GetComponent<TextMesh>().text = "+ Martelo vitalício ?";
            }
        }
    }
}
