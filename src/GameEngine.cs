/*
 * Runs one whack-a-mole round. Start reads LevelManager.CurrentLevelPlaying and InGemorCrystalMode
 * to load the level's prefabs, sounds, background and boss, then fills the 18-slot Buracos grid
 * through InGameInit with open (0) and unused (-10) holes and three pace values. Once the
 * countdown has been spawned, Update runs while the round is not paused, counting down or over: it
 * adds up frame time and calls CriaMoleOrBanana every TempoDeNewMob seconds to put a weighted
 * random mob into a random open hole, and it also drives tool timers, per-mode events and the two
 * bosses' score milestones. Buracos says what each slot holds, BuracosMobs holds the object
 * spawned there, and both are static. Public entry points such as MoleEscaped, CaughtCrystal,
 * StartFire, SmallRockDestroid and Boss2SHOCKED advance counters, grant bonus time and can end the
 * round.
 */
using UnityEngine;

/// <summary>
/// Unity calls Start once before the first Update. Everything Update, CriaMoleOrBanana and the rock
/// spawners read (prefabs, clips, Buracos, pace values) must therefore be set up in Start. Start
/// also resets the static flags and timers, because statics keep their values from one round to the
/// next.
/// </summary>
public class GameEngine : MonoBehaviour {
    /// <summary>
    /// One code per hole, indexed 0 to 17 in the same order as AllHoles. CriaMoleOrBanana and
    /// SpawnSmallRock only pick slots that hold 0. Any nonzero value makes a slot count as taken,
    /// including -10 for holes a level does not use and -4, which SpawnSmallRock writes under a
    /// falling rock.
    /// </summary>
    public static int[] Buracos;
    //0 = nada
    //1 = mole
    //2 = banana
    //3 = bigmole
    //4 = 3bananas
    //5 = minion
    //6 = rottenbanana
    //7 = fast mole
    //8 = lightning banana
    //9 = FakeBanana & BananaMole
    //-1 = mole a ser desenhado
    //-2 = crystal piece desenhado
    //-3 = hammerinhole desenhado

    public static GameObject[] BuracosMobs;
    /// <summary>
    /// Time.deltaTime, stored once per active frame so every countdown in Update subtracts the same
    /// amount.
    /// </summary>
    private float DeltaTime;

    /// <summary>
    /// Scene hole objects, in the same order as Buracos. Start activates the ones whose slot is 0
    /// and, on levels 16 to 30, replaces every entry with a new swamp hole instance.
    /// </summary>
    public GameObject[] AllHoles;

    /// <summary>
    /// Visible time handed to each spawned Animacao. It is doubled for big moles (code 3) and
    /// triple bananas (code 4). InGameInit sets it per level, and StartFire lowers it during the
    /// boss-1 fight.
    /// </summary>
    public float Timer;
    /// <summary>
    /// Recovery time handed to each spawned Animacao and to the rocks. It is set together with
    /// Timer.
    /// </summary>
    public float TimerRecuperaBuraco;
    /// <summary>
    /// Seconds between two calls of CriaMoleOrBanana from Update.
    /// </summary>
    public float TempoDeNewMob;

    //Este pertence à criar nova mole/banana (ligado a TempoDeNewMob)
    public float Counter;
    /// <summary>
    /// Static spawn tallies raised in CriaMoleOrBanana. Novos counts ordinary and fast moles (codes
    /// 1 and 7), and Nratos counts every other kind. Level-0.5 bananas, the forced boss-2 lightning
    /// banana and the mobs Start places directly raise neither. Start does not reset either tally.
    /// </summary>
    public static int Nratos;
    /// <summary>
    /// Raised only for mole codes 1 and 7, and likewise never reset in Start.
    /// </summary>
    public static int Novos;

    //Variaveis dos Bosses
    public float ShakeCurrentTime;
    /// <summary>
    /// Mob prefabs. Start loads each one only from the level where it first appears. Any branch
    /// that instantiates one relies on that level gate having loaded it first.
    /// </summary>
    GameObject Mole;
    GameObject BigMole;
    GameObject Minion;
    GameObject Banana;
    GameObject TripleBanana;
    GameObject RottenBanana;

    GameObject FastMole;
    GameObject LightningBanana;
    GameObject FakeBananaMole;

    /// <summary>
    /// Static countdown in seconds. While it is positive, Update decrements it. Outside crystal
    /// levels 9 and 20, Update also shows it on both CrystalHammerInHandTimerHUD labels and hides
    /// them once it runs out.
    /// </summary>
    public static float LightningBananaTimer;
    /// <summary>
    /// Loaded from Sounds/MoleNetHit the first time a crystal-mode event needs it, then reused for
    /// later events.
    /// </summary>
    AudioClip MiceTrickySound;
    /// <summary>
    /// Loaded only for crystal mode on levels 7 and 21. CriaMoleOrBanana places it with slot code
    /// -2.
    /// </summary>
    GameObject CrystalPiece;
	/// <summary>
	/// Loaded only for crystal mode on levels 9 and 20. CriaMoleOrBanana places it with slot code
	/// -3.
	/// </summary>
	GameObject Hammer;
    /// <summary>
    /// On crystal levels 5 and 24, Update moves this button and NetButton between four screen
    /// corners every 10 seconds.
    /// </summary>
    public GameObject HammerButton;
    public GameObject NetButton;
    /// <summary>
    /// Seconds since the last button move on crystal levels 5 and 24. It resets to 0 after each
    /// move.
    /// </summary>
    float TimeTochange;

    /// <summary>
    /// Boss prefab: Boss1 for level 15 and crystal level 8, Boss2 for level 30 and crystal level
    /// 27. It is instantiated into TheBoss.
    /// </summary>
    GameObject TheBossPrefab;

    [HideInInspector]
    public GameObject TheBoss;
    /// <summary>
    /// The Time1 and Time2 text meshes under the boss's TimeToScore child. Every write of the next
    /// score milestone goes to both.
    /// </summary>
    TextMesh TheBossTimeToScore1;
    TextMesh TheBossTimeToScore2;

    // Boss1 variaveis
    GameObject SmallRock;
    /// <summary>
    /// Loaded only on level 15. SpawnBigRock instantiates it after each boulder laugh.
    /// </summary>
    GameObject BigRock;
    /// <summary>
    /// Floating bonus-time text, loaded on levels 15 and 30. SmallRockDestroid, StartFire and
    /// Boss2SHOCKED instantiate it, so calling them on other levels finds it unloaded.
    /// </summary>
    GameObject MoreTimeHud;
    /// <summary>
    /// Starts false. While it stays false on crystal levels 8 and 27, Update keeps moving the boss
    /// between asleep and awake.
    /// </summary>
    public bool ScarecrowFINISH;
    /// <summary>
    /// True while the crystal-mode boss has its eyes open. Start sets it true, EyeOpen sets it true
    /// again 2 seconds after a wake-up begins, and Update clears it when the boss falls back
    /// asleep.
    /// </summary>
    public static bool MeiaLuaOpen;
    /// <summary>
    /// Seconds left in the current asleep or awake phase. It starts at 0, so on the first active
    /// frame the open boss from Start is put straight back to sleep.
    /// </summary>
    float MeiaLuaTimer;
    /// <summary>
    /// Counts StartFire calls. Calls 1, 2 and 3 each pick their own fire effect, and calls 1 and 2
    /// also speed up the round.
    /// </summary>
    int boss1fire;
    /// <summary>
    /// Milestone step shared by both bosses. Update raises it as the score passes each threshold,
    /// and StartFire raises it too. Update ends the round when it reaches 17 on level 15 or 18 on
    /// level 30.
    /// </summary>
    public int LaughCount;
    public GameObject[] Boss1ProgressIndicator;
    /// <summary>
    /// Index of the next progress indicator to light: StartFire uses it for boss 1 and Boss2SHOCKED
    /// for boss 2. Start resets it to 0 on levels 15 and 30.
    /// </summary>
    public int IndicatorCount;
    /// <summary>
    /// Audio for the crystal-mode sleep cycle, loaded from the Boss1 or Boss2 folder to match the
    /// boss.
    /// </summary>
    AudioClip Sleeping, WakingUp;

    [HideInInspector]
    public AudioClip WakedUp;
    /// <summary>
    /// Boss-1 clips, loaded only on level 15.
    /// </summary>
    AudioClip BigLaugh, SmallLaugh, RockLaunch, FireSound, LaughOnFire;
    /// <summary>
    /// Boss-2 clips, loaded only on level 30 and played by Boss2SHOCKED.
    /// </summary>
    AudioClip Shock, Shocked, PostGoingDown;

    // Boss2 variaveis
    GameObject Boss2Prefab;
    public GameObject Boss2;
    GameObject CaboEletrico;
    /// <summary>
    /// When true, the next CriaMoleOrBanana call on level 30 places a lightning banana instead of a
    /// random mob and then clears the flag. If no hole is free, the call retries every second until
    /// one opens.
    /// </summary>
    [HideInInspector]
    public bool CreateLightningBanana;
    /// <summary>
    /// Score of the next boss-2 milestone. A branch of the Update chain fires only when this equals
    /// the branch's own threshold as well as LaughCount matching.
    /// </summary>
    private int nextpointsforboss2;
    /// <summary>
    /// Cleared at each boss-2 milestone and set by Boss2SHOCKED, so the shock's time bonus is
    /// granted once per milestone however often the shock happens.
    /// </summary>
    public static bool lightningbananaalreadycalled;
    /// <summary>
    /// Start activates all of these on level 30, and Boss2SHOCKED colours them one by one.
    /// </summary>
    public GameObject[] Boss2ProgressIndicator;

    // Modo Gemor / Crystal variaveis
    GameObject Bomb;
    /// <summary>
    /// Number of bomb waves already dropped on crystal levels 11 and 22. A wave fires only when
    /// this equals its index, so no wave repeats and waves come in order.
    /// </summary>
    private int BombTimers;
    //HammerInEveryHole
    public static float HammerTimer;

    /// <summary>
    /// Indicators coloured by MoleEscaped, one per escaped mole up to 10.
    /// </summary>
    public GameObject[] MoleIndicators;
    /// <summary>
    /// Escapes so far this round. Start zeroes it, and MoleEscaped ends the round at 10.
    /// </summary>
    int MolesEscaped;

    /// <summary>
    /// Five indicators, activated in Start on crystal levels 7 and 21 and coloured by
    /// CaughtCrystal.
    /// </summary>
    public GameObject[] CrystalPieceIndicator;
    /// <summary>
    /// Crystals caught this round. CaughtCrystal ends the round at 5.
    /// </summary>
    int CrystalsCaught;

    /// <summary>
    /// Static flag that Start resets to true each round.
    /// </summary>
    public static bool HammerInHand;

    /// <summary>
    /// Static flag that Start resets each round. While it is true, Update's gameplay branch and the
    /// MoleEscaped and CaughtCrystal counters stop.
    /// </summary>
    public static bool GameOver;

    //comuns
    GameObject Contar;
    /// <summary>
    /// Countdown prefab for InGemorCrystalMode 1. Contar serves modes 0 and 2. Start loads only the
    /// one for the current mode.
    /// </summary>
    GameObject ContarTimeAttack;
    /// <summary>
    /// False until Update has spawned the countdown. The gameplay branch of Update needs it true.
    /// </summary>
    bool OneTimeContagem;
    /// <summary>
    /// HUD script whose tool labels, audio source, shake and ITSGAMEOVER this class drives.
    /// </summary>
    public HUDManager TheHUDManager;
    //quando tem floating hammer ou lightningbanana
    public TextMesh CrystalHammerInHandTimerHUD;
    /// <summary>
    /// Second copy of the in-hand timer label. Every text or visibility change goes to both.
    /// </summary>
    public TextMesh CrystalHammerInHandTimerHUD2;

    /// <summary>
    /// Background sprite, replaced with Cave on level 0 and Swamp on levels 16 to 30.
    /// </summary>
    public SpriteRenderer BackGroundImage;
    /// <summary>
    /// Static value computed from the HammerEx preference at the start of each round.
    /// </summary>
    public static float HammerExLevelBegin;

    /// <summary>
    /// Order matters here. Prefabs and clips are loaded first because InGameInit's layout and the
    /// special placements at the end instantiate them. Buracos and BuracosMobs are allocated just
    /// before InGameInit writes into them. Holes are activated only after the layout is known.
    /// </summary>
    void Start()
    {
        // The arithmetic is in integers before the float assignment. The default 1000 gives
        // 1000*50/1000 = 50, while a stored 999 gives 49950/1000 = 49, with the fraction
        // truncated.
        HammerExLevelBegin = PlayerPrefs.GetInt("HammerEx", 1000) * 50 / 1000;

        //essencial:
        OneTimeContagem = false;
        // These statics survive from one round to the next, so each round clears them here before
        // Update can read them.
        HammerInHand = true;
        GameOver = false;
        MolesEscaped = 0; //comecar a zero
        CrystalsCaught = 0; //comecar a zero
        ScarecrowFINISH = false;
        LightningBananaTimer = 0;

        // Level 0 only swaps the background. Its layout later marks every hole -10.
        if(LevelManager.CurrentLevelPlaying == 0)
        {
            //First level has the mole cave in it
            BackGroundImage.sprite = Resources.Load<Sprite>("Cave");
        }
        else if(LevelManager.CurrentLevelPlaying >= 16 && LevelManager.CurrentLevelPlaying <= 30)
        {
            // Levels 16 to 30 replace each scene hole with a 2ndHolev2 instance at the same
            // position.
            BackGroundImage.sprite = Resources.Load<Sprite>("Swamp");
            GameObject SecondHolePrefab = Resources.Load<GameObject>("2ndHolev2");
            for(int i = 0; i < AllHoles.Length; i++)
            {
                GameObject NewHole = MonoBehaviour.Instantiate(SecondHolePrefab, AllHoles[i].transform.position, Quaternion.identity);

                // One random speed between 0.1 and 1 per hole, applied to both the back and the
                // front animation. The two halves of a hole stay in step while different holes
                // move out of step.
                float AnimationSpeed = Random.Range(0.1f, 1);
                NewHole.transform.FindChild("HoleBack").GetComponent<Animation>()["Hole2"].speed = AnimationSpeed;
                NewHole.transform.FindChild("HoleFront").GetComponent<Animation>()["Hole2Front"].speed = AnimationSpeed;

                // AllHoles now holds the new instance, so the activation loop below works on the
                // swamp hole and not the destroyed one.
                Destroy(AllHoles[i].gameObject);
                AllHoles[i] = NewHole;
            }
        }

        //os comuns que tem contagem
        if (LevelManager.InGemorCrystalMode == 1)
        {
            // Time-attack mode (1) uses its own countdown prefab. Update instantiates whichever
            // one is loaded.
            ContarTimeAttack = Resources.Load <GameObject>("Other Stuff/TimeAttackContagem");
        }
        else
        {
            Contar = Resources.Load<GameObject>("Other Stuff/Contagem");
        }

        //Mole e banana maker basico
        if (LevelManager.CurrentLevelPlaying >= 0.5f)
        {
            // The comparison is with 0.5f, so level 0 loads neither Mole nor Banana. Its all -10
            // layout leaves no open hole, so CriaMoleOrBanana never reaches an instantiation
            // there.
            Mole = Resources.Load<GameObject>("Moles and Bananas/Mole");
            Banana = Resources.Load<GameObject>("Moles and Bananas/Banana");
        }

        //Triple Banana Maker
        if (LevelManager.CurrentLevelPlaying >= 7)
        {
            // From level 7 on. The spawn tables use it from level 7 (7 to 8 and later ranges) and
            // on crystal level 12.
            TripleBanana = Resources.Load<GameObject>("Moles and Bananas/Triple Banana");
        }

        //BigMole Maker
        if (LevelManager.CurrentLevelPlaying >= 9)
        {
            // From level 9 on. This also covers the Big Mole placed in hole 9 at the end of Start
            // and the one placed on level 25.
            BigMole = Resources.Load<GameObject>("Moles and Bananas/Big Mole");
        }

        //Minion and Rotten Banana
        if (LevelManager.CurrentLevelPlaying >= 12)
        {
            // From level 12 on, matching the first spawn table that can pick minions and rotten
            // bananas (levels 12 to 14).
            Minion = Resources.Load<GameObject>("Moles and Bananas/Minion");
            RottenBanana = Resources.Load<GameObject>("Moles and Bananas/Rotten Banana");
        }

        //Preparar o primeiro boss
        if (LevelManager.CurrentLevelPlaying == 15)
        {
			// Level 15 sets up boss 1: boulders, bonus-time text, a visible TimeToScore label
			// starting at 3000, and its sound clips.
			TheBossPrefab = Resources.Load<GameObject>("Other Stuff/Boss1");

            SmallRock = Resources.Load<GameObject>("Other Stuff/SmallRock");
            BigRock = Resources.Load<GameObject>("Other Stuff/BigRock");

            //spawnar carregar efeitos
            MoreTimeHud = Resources.Load<GameObject>("Other Stuff/MoreTimeHud");

            //especiais do boss1
            TheBoss = MonoBehaviour.Instantiate(TheBossPrefab, new Vector3(0, -5.2f, 0), Quaternion.identity);
            // The ZZZ sleep effect is hidden because this boss starts awake, unlike the
            // crystal-mode boss below.
            TheBoss.transform.FindChild("ZZZ").gameObject.SetActive(false);
            // Below, the label is shifted by aspect ratio. With t = (aspect - 4/3) / (16/9 - 4/3),
            // x becomes x - 2.2*t: at 4:3 it stays put, at 16:9 it moves 2.2 units left. Its z is
            // forced to 5.
            TheBoss.transform.FindChild("TimeToScore").gameObject.SetActive(true);
            //Show TimeToScore
            TheBoss.transform.FindChild("TimeToScore").transform.position = new Vector3((Camera.main.aspect - (4f / 3f)) / (16f / 9f - 4f / 3f) * (TheBoss.transform.FindChild("TimeToScore").transform.position.x - 2.2f - TheBoss.transform.FindChild("TimeToScore").transform.position.x) + TheBoss.transform.FindChild("TimeToScore").transform.position.x, TheBoss.transform.FindChild("TimeToScore").transform.position.y, 5);
            TheBossTimeToScore1 = TheBoss.transform.FindChild("TimeToScore").transform.FindChild("Time1").GetComponent<TextMesh>();
            TheBossTimeToScore2 = TheBoss.transform.FindChild("TimeToScore").transform.FindChild("Time2").GetComponent<TextMesh>();

            // Language is read from PlayerPrefs with English as the default. Any other stored
            // value gets the Portuguese text.
            if (PlayerPrefs.GetString("Language", "English") == "English")
            {
                TheBossTimeToScore1.text = "Next: 3000";
                TheBossTimeToScore2.text = "Next: 3000";
            }
            else
            {
                TheBossTimeToScore1.text = "Próximo: 3000";
                TheBossTimeToScore2.text = "Próximo: 3000";
                // The Portuguese label is longer, so both text meshes are scaled down to 0.037.
                TheBossTimeToScore1.transform.localScale = new Vector3(0.037f, 0.037f, 1);
                TheBossTimeToScore2.transform.localScale = new Vector3(0.037f, 0.037f, 1);
            }

            //fim especiais
            TheBoss.GetComponent<Animator>().Play("Idle");
            // Laugh clips assigned later must play once, not repeat.
            TheBoss.GetComponent<AudioSource>().loop = false;

            //Variaveis de relatorio
            boss1fire = 0;
            // These must start at 0 because Update's milestone chain matches LaughCount exactly
            // from 0 upward.
            LaughCount = 0;
            IndicatorCount = 0;

            // Update plays BigLaugh at each milestone, SmallLaugh plays when a small rock is
            // destroyed, RockLaunch plays when rocks are thrown, and the flame clips play from
            // StartFire.
            BigLaugh = Resources.Load<AudioClip>("Sounds/bosses/Boss1/BigLaugh");
            SmallLaugh = Resources.Load<AudioClip>("Sounds/bosses/Boss1/SmallLaugh");
            RockLaunch = Resources.Load<AudioClip>("Sounds/bosses/Boss1/RockLaunch");
            FireSound = Resources.Load<AudioClip>("Sounds/bosses/Boss1/DragonFlame");
            LaughOnFire = Resources.Load<AudioClip>("Sounds/bosses/Boss1/LaughOnFire");
        }

        // Third group of monsters: Crystal Cave
        if (LevelManager.CurrentLevelPlaying >= 16)
        {
            // From level 16 on, matching the first spawn table that picks fast moles (levels 18 to
            // 19) and the placement on level 25.
            FastMole = Resources.Load<GameObject>("Moles and Bananas/Fast Mole");
        }
        if (LevelManager.CurrentLevelPlaying >= 20)
        {
            // From level 20 on. It is needed by the tables from level 20, by the hole-16 placement
            // on level 20 and by boss 2.
            LightningBanana = Resources.Load<GameObject>("Moles and Bananas/Lightning Banana");
        }
        if (LevelManager.CurrentLevelPlaying >= 23)
        {
            // From level 23 on, matching the tables for levels 23 to 30 that pick code 9.
            FakeBananaMole = Resources.Load<GameObject>("Moles and Bananas/Fake Banana Mole");
        }

        //Preparar o segundo boss
        if (LevelManager.CurrentLevelPlaying == 30)
        {
			// Level 30 sets up boss 2: bonus-time text, the TimeToScore label, the log scenery,
			// the post effects and the shock clips.
			TheBossPrefab = Resources.Load<GameObject>("Other Stuff/Boss2");

            //spawnar carregar efeitos
            MoreTimeHud = Resources.Load<GameObject>("Other Stuff/MoreTimeHud");

            //especiais do boss
            TheBoss = MonoBehaviour.Instantiate(TheBossPrefab, new Vector3(0, -5.2f, 0), Quaternion.identity);
            // As for boss 1, the sleep effect is hidden and the milestone label is shown.
            TheBoss.transform.FindChild("ZZZ").gameObject.SetActive(false);
            TheBoss.transform.FindChild("TimeToScore").gameObject.SetActive(true);
            //Show TimeToScore
            TheBossTimeToScore1 = TheBoss.transform.FindChild("TimeToScore").transform.FindChild("Time1").GetComponent<TextMesh>();
            TheBossTimeToScore2 = TheBoss.transform.FindChild("TimeToScore").transform.FindChild("Time2").GetComponent<TextMesh>();

            if (PlayerPrefs.GetString("Language", "English") == "English")
            {
                // The first boss 2 milestone is nextpointsforboss2 = 2500 below. The label is
                // rewritten after each milestone.
                TheBossTimeToScore1.text = "Next: 2500";
                TheBossTimeToScore2.text = "Next: 2500";
            }
            else
            {
                TheBossTimeToScore1.text = "Próximo: 2500";
                TheBossTimeToScore2.text = "Próximo: 2500";
                TheBossTimeToScore1.transform.localScale = new Vector3(0.037f, 0.037f, 1);
                TheBossTimeToScore2.transform.localScale = new Vector3(0.037f, 0.037f, 1);
            }

            // Shock clips assigned later must play once.
            TheBoss.GetComponent<AudioSource>().loop = false;

            //variaveis de relatorio
            LaughCount = 0;
            // Boss2SHOCKED indexes Boss2ProgressIndicator with this, so it must restart at 0.
            IndicatorCount = 0;

            //carregar dados
            GameObject TroncosPrefab = Resources.Load <GameObject>("Other Stuff/TRONCOS");
            // The TRONCOS object is created here so that the label can be reparented under it
            // below.
            GameObject Troncos = Instantiate<GameObject>(TroncosPrefab);
            //Show TimeToScore
            TheBoss.transform.FindChild("TimeToScore").transform.position = new Vector3((Camera.main.aspect - (4f / 3f)) / (16f / 9f - 4f / 3f) * (TheBoss.transform.FindChild("TimeToScore").transform.position.x - 2.2f - TheBoss.transform.FindChild("TimeToScore").transform.position.x) + TheBoss.transform.FindChild("TimeToScore").transform.position.x, TheBoss.transform.FindChild("TimeToScore").transform.position.y, 5);
            // The label gets the same aspect shift as on level 15 and is then moved under TRONCOS.
            // SetParent keeps the world position by default, so the shift computed above holds.
            TheBoss.transform.FindChild("TimeToScore").SetParent(Troncos.transform);

            // Boss2SHOCKED later looks up objects named Post Shock1, Post Shock2 and Post Shock3
            // by name and plays their Animation.
            GameObject PostShock = Resources.Load <GameObject>("Other Stuff/Post Shock");
            Instantiate<GameObject>(PostShock);

            nextpointsforboss2 = 2500;
            // Boss2SHOCKED plays Shock once and Shocked as the clip. PostGoingDown plays when a
            // post animation runs.
            Shock = Resources.Load <AudioClip>("Sounds/bosses/Boss2/Shock");
            Shocked = Resources.Load <AudioClip>("Sounds/bosses/Boss2/SHOCKED2");
            PostGoingDown = Resources.Load <AudioClip>("Sounds/bosses/Boss2/PostDown");

            // Every boss-2 progress indicator is shown from the start, and Boss2SHOCKED recolours
            // them one at a time.
            foreach (GameObject Indicator in Boss2ProgressIndicator)
            {
                Indicator.SetActive(true);
            }
        }

        //modo gemor ou crystal
        if (   (LevelManager.CurrentLevelPlaying == 7 && LevelManager.InGemorCrystalMode == 2)
            || (LevelManager.CurrentLevelPlaying == 21 && LevelManager.InGemorCrystalMode == 2))
        {
            // Crystal levels 7 and 21 need the crystal piece that CriaMoleOrBanana places with
            // code -2.
            CrystalPiece = Resources.Load<GameObject>("Moles and Bananas/CrystalPiece");
        }

        // Crystal level 8 reuses the boss-1 prefab as a sleeping boss. It is instantiated further
        // down.
        if (   (LevelManager.CurrentLevelPlaying == 8 && LevelManager.InGemorCrystalMode == 2))
        {
            //as animacoes do boss tb vão ser diferente
            TheBossPrefab = Resources.Load <GameObject>("Other Stuff/Boss1");
        }

        // Crystal levels 9 and 20 need the hammer that CriaMoleOrBanana places with code -3.
        if (   (LevelManager.CurrentLevelPlaying == 9 && LevelManager.InGemorCrystalMode == 2)
            || (LevelManager.CurrentLevelPlaying == 20 && LevelManager.InGemorCrystalMode == 2))
        {
            Hammer = Resources.Load <GameObject>("Moles and Bananas/HammerInHole");
        }

        // Crystal levels 11 and 22 need the bomb dropped in Update's waves.
        if (   (LevelManager.CurrentLevelPlaying == 11 && LevelManager.InGemorCrystalMode == 2)
            || (LevelManager.CurrentLevelPlaying == 22 && LevelManager.InGemorCrystalMode == 2))
        {
            Bomb = Resources.Load<GameObject>("Other Stuff/Bomb");
        }

        // Crystal level 27 reuses the boss-2 prefab as a sleeping boss.
        if (   (LevelManager.CurrentLevelPlaying == 27 && LevelManager.InGemorCrystalMode == 2))
        {
            //as animacoes do boss tb vão ser diferente
            TheBossPrefab = Resources.Load <GameObject>("Other Stuff/Boss2");
        }


        // a baixo são especiais bosses ou non bosses.
        if (   (LevelManager.CurrentLevelPlaying == 7 && LevelManager.InGemorCrystalMode == 2) 
            || (LevelManager.CurrentLevelPlaying == 21 && LevelManager.InGemorCrystalMode == 2))
        {
            //colocar queepaces no HUD
            for (int i = 0; i <= 4; i++)
            {
                // Indices 0 to 4 match CaughtCrystal, which ends the round at the fifth crystal.
                CrystalPieceIndicator[i].SetActive(true);
            }
        }

        // Crystal level 8 places the boss asleep in front (z -6) and starts the looped sleep clip
        // from the prefab's audio source.
        if (   (LevelManager.CurrentLevelPlaying == 8 && LevelManager.InGemorCrystalMode == 2))
        {
            // It starts true, but MeiaLuaTimer is 0, so the first active frame of Update takes the
            // fall-asleep path.
            MeiaLuaOpen = true;
            TheBoss = MonoBehaviour.Instantiate(TheBossPrefab, new Vector3(0, -5.2f, -6), Quaternion.identity);
            TheBoss.GetComponent<Animator>().Play("Sleeping");
            TheBoss.transform.FindChild("ZZZ").GetComponentInChildren<Animator>().Play("Sleeping");

            //load audios
            Sleeping = Resources.Load<AudioClip>("Sounds/bosses/Boss1/Sleeping");
            WakingUp = Resources.Load<AudioClip>("Sounds/bosses/Boss1/WakingUp");
            WakedUp = Resources.Load<AudioClip>("Sounds/bosses/Boss1/WakedUp");
            // WakingUp and WakedUp are loaded alongside. Update switches to WakingUp when the boss
            // stirs.
            TheBoss.GetComponent<AudioSource>().clip = Sleeping;
            TheBoss.GetComponent<AudioSource>().Play();
        }
        // Crystal level 27 does the same with the boss-2 prefab and boss-2 clips.
        if (   (LevelManager.CurrentLevelPlaying == 27 && LevelManager.InGemorCrystalMode == 2))
        {
            MeiaLuaOpen = true;
            TheBoss = MonoBehaviour.Instantiate(TheBossPrefab, new Vector3(0, -5.2f, -6), Quaternion.identity);
            TheBoss.GetComponent<Animator>().Play("Sleeping");
            TheBoss.transform.FindChild("ZZZ").GetComponentInChildren<Animator>().Play("Sleeping");

            Sleeping = Resources.Load<AudioClip>("Sounds/bosses/Boss2/Sleeping");
            WakingUp = Resources.Load <AudioClip>("Sounds/bosses/Boss2/WakingUp");
            WakedUp = Resources.Load<AudioClip>("Sounds/bosses/Boss2/WakedUp");
            TheBoss.GetComponent<AudioSource>().clip = Sleeping;
            TheBoss.GetComponent<AudioSource>().Play();
        }

        //essencial
        BombTimers = 0;

        //COMO JOGAR 
        Buracos = new int[18];
        // There are 18 slots to match AllHoles and InGameInit's 18 hole arguments. Both arrays are
        // recreated each round, which drops every reference from the previous round.
        BuracosMobs = new GameObject[18];

        // Each call passes 18 hole codes in index order (0 open, -10 unused) followed by Timer,
        // TimerRecuperaBuraco and TempoDeNewMob. Holes 0 to 14 are three rows of five, and 15 to
        // 17 make a fourth row of three. A level with no branch here keeps all zeros and zero
        // pace.
        if (LevelManager.CurrentLevelPlaying == 0)
        {
            // Every hole is -10, so the level-0 scene spawns nothing.
            InGameInit(-10, -10, -10, -10, -10, -10, -10, -10, -10, -10, -10, -10, -10, -10, -10, -10, -10, -10, 1.5f, 1f, 0.5f);
        }
        else if (LevelManager.CurrentLevelPlaying == 0.5f)
        {
            InGameInit(-10, 0, 0, 0,
                -10, -10, 0, 0,
                0, -10, -10, 0,
                0, 0, -10, -10,
                -10, -10, 1.5f, 1f, 0.5f);
        }
        else if (LevelManager.CurrentLevelPlaying == 1)
        {
            InGameInit(-10, 0, 0, 0,
                -10, -10, 0, 0,
                0, -10, -10, 0,
                0, 0, -10, -10,
                -10, -10, 1.5f, 1f, 0.5f);
        }
        else if (LevelManager.CurrentLevelPlaying == 2)
        {
            InGameInit(-10, 0, 0, 0,
                -10, -10, 0, -10,
                0, -10, -10, 0,
                -10, 0, -10, -10,
                0, -10, 1.5f, 1f, 0.5f);
        }
        else if (LevelManager.CurrentLevelPlaying == 3)
        {
            InGameInit(-10, -10, -10, -10,
                -10, -10, 0, 0,
                0, -10, 0, 0,
                0, 0, 0, -10,
                0, -10, 1f, 0.8f, 0.4f);
        }
        else if (LevelManager.CurrentLevelPlaying == 4)
        {
            InGameInit(0, -10, -10, -10,
                0, 0, 0, -10,
                0, 0, -10, 0,
                0, 0, -10, -10,
                0, -10, 1.25f, 0.9f, 0.5f);
        }
        else if (LevelManager.CurrentLevelPlaying == 5)
        {
            InGameInit(-10, 0, 0, 0,
                -10, -10, -10, -10,
                -10, -10, 0, 0,
                -10, 0, 0, -10,
                0, -10, 1.5f, 1f, 0.5f);
        }
        else if (LevelManager.CurrentLevelPlaying == 6)
        {
            // Only holes 6, 7 and 8 are open. Timer 0.5 is the value InGameInit's time-attack
            // branch matches exactly.
            InGameInit(-10, -10, -10, -10,
                -10, -10, 0, 0,
                0, -10, -10, -10,
                -10, -10, -10, -10,
                -10, -10, 0.5f, 0.6f, 0.3f);
        }
        else if (LevelManager.CurrentLevelPlaying == 7)
        {
            InGameInit(0, -10, -10, -10,
                0, 0, 0, 0,
                0, 0, 0, -10,
                -10, -10, 0, -10,
                -10, -10, 1.25f, 0.9f, 0.5f);
        }
        else if (LevelManager.CurrentLevelPlaying == 8)
        {
            InGameInit(-10, -10, -10, -10,
                -10, 0, 0, -10,
                0, 0, 0, 0,
                -10, 0, 0, -10,
                -10, -10, 1.5f, 1f, 0.5f);
        }
        else if (LevelManager.CurrentLevelPlaying == 9)
        {
            // Hole 9 is open here, and it is where Start places the Big Mole at the end for normal
            // mode.
            InGameInit(-10, 0, 0, 0,
                -10, 0, 0, -10,
                0, 0, -10, 0,
                0, 0, -10, -10,
                -10, -10, 1.5f, 1f, 0.5f);
        }
        else if (LevelManager.CurrentLevelPlaying == 10)
        {
            InGameInit(-10, 0, 0, 0,
                -10, -10, -10, 0,
                -10, -10, -10, 0,
                0, 0, -10, -10,
                -10, -10, 1f, 0.8f, 0.4f);
        }
        else if (LevelManager.CurrentLevelPlaying == 11)
        {
            InGameInit(-10, 0, 0, 0,
                -10, 0, -10, -10,
                -10, 0, 0, -10,
                -10, -10, 0, 0,
                0, 0, 1.5f, 1f, 0.5f);
        }
        else if (LevelManager.CurrentLevelPlaying == 12)
        {
            InGameInit(0, -10, 0, -10,
                0, -10, 0, -10,
                0, -10, 0, -10,
                0, -10, 0, 0,
                -10, 0, 1.25f, 0.9f, 0.5f);
        }
        else if (LevelManager.CurrentLevelPlaying == 13)
        {
            InGameInit(0, 0, -10, 0,
                0, 0, 0, -10,
                0, 0, 0, 0,
                -10, 0, 0, -10,
                -10, -10, 1f, 0.8f, 0.4f);
        }
        else if (LevelManager.CurrentLevelPlaying == 14)
        {
            InGameInit(-10, 0, 0, 0,
                -10, 0, 0, 0,
                0, 0, -10, -10,
                0, -10, -10, -10,
                -10, -10, 1.25f, 0.9f, 0.5f);
        }
        else if (LevelManager.CurrentLevelPlaying == 15)
        {
            // Boss 1 starts at 1.5, 1 and 0.5, and StartFire replaces these values as the fight
            // goes on.
            InGameInit(0, 0, -10, 0,
                0, 0, 0, -10,
                0, 0, -10, -10,
                -10, -10, -10, -10,
                -10, -10, 1.5f, 1f, 0.5f);
        }
        else if (LevelManager.CurrentLevelPlaying == 16)
        {
            InGameInit(-10, 0, 0, 0,
                -10, 0, 0, 0,
                0, 0, -10, 0,
                0, 0, -10, -10,
                0, -10, 1.25f, 0.9f, 0.5f);
        }
        else if (LevelManager.CurrentLevelPlaying == 17)
        {
            InGameInit(0, 0, -10, 0,
                0, -10, 0, -10,
                0, -10, -10, 0,
                -10, 0, -10, -10,
                0, -10, 1f, 0.8f, 0.4f);
        }
        else if (LevelManager.CurrentLevelPlaying == 18)
        {
            InGameInit(-10, -10, 0, 0,
                -10, 0, -10, -10,
                -10, 0, 0, -10,
                -10, -10, 0, -10,
                0, 0, 1.25f, 0.9f, 0.5f);
        }
        else if (LevelManager.CurrentLevelPlaying == 19)
        {
            InGameInit(0, -10, -10, -10,
                0, 0, 0, 0,
                0, 0, 0, -10,
                -10, -10, 0, -10,
                -10, -10, 1.25f, 0.9f, 0.5f);
        }
        else if (LevelManager.CurrentLevelPlaying == 20)
        {
            // Hole 16 is open here, and it is where Start places a lightning banana for normal
            // mode.
            InGameInit(0, 0, 0, 0,
                0, -10, -10, -10,
                0, -10, -10, -10,
                0, -10, -10, 0,
                0, 0, 1.25f, 0.9f, 0.5f);
        }
        else if (LevelManager.CurrentLevelPlaying == 21)
        {
            InGameInit(0, 0, -10, 0,
                0, 0, -10, -10,
                -10, 0, -10, 0,
                0, 0, -10, 0,
                0, 0, 1.25f, 0.9f, 0.5f);
        }
        else if (LevelManager.CurrentLevelPlaying == 22)
        {
            InGameInit(-10, 0, 0, 0,
                -10, 0, -10, -10,
                -10, 0, 0, -10,
                -10, -10, 0, 0,
                0, 0, 1f, 0.8f, 0.4f);
        }
        else if (LevelManager.CurrentLevelPlaying == 23)
        {
            InGameInit(0, 0, 0, 0,
                0, -10, 0, 0,
                0, -10, 0, -10,
                -10, -10, 0, -10,
                0, -10, 1f, 0.8f, 0.4f);
        }
        else if (LevelManager.CurrentLevelPlaying == 24)
        {
            InGameInit(-10, 0, 0, 0,
                -10, -10, 0, 0,
                0, -10, -10, 0,
                0, 0, -10, 0,
                0, 0, 1f, 0.8f, 0.4f);
        }
        else if (LevelManager.CurrentLevelPlaying == 25)
        {
            // Holes 0, 5 and 15 are open, and they are the three holes filled for the level-25
            // tools tutorial below.
            InGameInit(0, -10, -10, -10,
                0, 0, -10, -10,
                -10, 0, 0, 0,
                -10, 0, 0, 0,
                0, 0, 1f, 0.8f, 0.4f);
        }
        else if (LevelManager.CurrentLevelPlaying == 26)
        {
            // Levels 26 to 29 use TempoDeNewMob 0.3, which picks InGameInit's second time-attack
            // case.
            InGameInit(0, -10, 0, -10,
                0, -10, 0, -10,
                0, -10, 0, -10,
                0, -10, 0, 0,
                -10, 0, 1f, 0.6f, 0.3f);
        }
        else if (LevelManager.CurrentLevelPlaying == 27)
        {
            InGameInit(-10, -10, -10, -10,
                -10, 0, 0, 0,
                0, 0, 0, 0,
                -10, 0, 0, 0,
                -10, 0, 1f, 0.6f, 0.3f);
        }
        else if (LevelManager.CurrentLevelPlaying == 28)
        {
            InGameInit(-10, 0, 0, 0,
                -10, 0, 0, -10,
                0, 0, 0, -10,
                -10, -10, 0, -10,
                0, -10, 1f, 0.6f, 0.3f);
        }
        else if (LevelManager.CurrentLevelPlaying == 29)
        {
            InGameInit(0, -10, -10, -10,
                0, 0, 0, -10,
                0, 0, 0, -10,
                0, -10, 0, 0,
                -10, 0, 1f, 0.6f, 0.3f);
        }
        else if (LevelManager.CurrentLevelPlaying == 30)
        {
            InGameInit(0, 0, -10, 0,
                0, 0, -10, -10,
                -10, 0, -10, 0,
                0, 0, -10, 0,
                0, 0, 1.25f, 0.9f, 0.5f);
        }

        //para desenhar os que estão com -1 para os que estão com 0
        for (int i = 0; i <= Buracos.Length - 1; i++)
        {
            // Only open holes are switched on. Holes at -10 keep whatever active state the scene
            // gave them.
            if (Buracos[i] == 0)
            {
                AllHoles[i].SetActive(true);
            }
        }

        //caso especial no Nivel 9
        if (LevelManager.CurrentLevelPlaying == 9 && LevelManager.InGemorCrystalMode == 0)
        {
            // Normal-mode level 9 starts with a Big Mole in hole 9. The position formula gives x =
            // -6 + 27%15 = 6, y = 1.7 - 1.8*1 = -0.1, and z = -1.
            int i = 9;
            float StartX = -6;
            float StartY = 1.7f;
            float StartZ = 0;
            // Marking the slot 3 before spawning keeps CriaMoleOrBanana from choosing hole 9 while
            // this mob is there.
            Buracos[i] = 3;
            GameObject Mob = MonoBehaviour.Instantiate(BigMole,
                new Vector3(StartX + (i * 3) % (15f) + 3f * Mathf.Floor(i / 15f),
                StartY - 1.8f * Mathf.Floor(i / 5f),
                StartZ - 1 * Mathf.Floor(i / 5)),
                Quaternion.identity);
            BuracosMobs[i] = Mob;
            Animacao Anim = Mob.GetComponent<Animacao>();
            Anim.Posicao = i;
            // Fixed values of 1.5 and 1 are used instead of the level's Timer and
            // TimerRecuperaBuraco.
            Anim.Timer = 1.5f;
            Anim.TimerRecuperaBuraco = 1;
        }
        //caso especial no nivel 20
        else if (LevelManager.CurrentLevelPlaying == 20 && LevelManager.InGemorCrystalMode == 0)
        {
            // Normal-mode level 20 starts with a lightning banana in hole 16: x = -6 + 48%15 + 3*1
            // = 0, y = 1.7 - 1.8*3 = -3.7, and z = -3.
            int i = 16;
            float StartX = -6;
            float StartY = 1.7f;
            float StartZ = 0;
            Buracos[i] = 8;
            GameObject Mob = MonoBehaviour.Instantiate(LightningBanana,
                new Vector3(StartX + (i * 3) % (15f) + 3f * Mathf.Floor(i / 15f),
                StartY - 1.8f * Mathf.Floor(i / 5f),
                StartZ - 1 * Mathf.Floor(i / 5)),
                Quaternion.identity);
            BuracosMobs[i] = Mob;
            Animacao Anim = Mob.GetComponent<Animacao>();
            Anim.Posicao = i;
            Anim.Timer = 1.5f;
            Anim.TimerRecuperaBuraco = 1;
        }
		else if (LevelManager.CurrentLevelPlaying == 25 && LevelManager.InGemorCrystalMode == 0)
		{
            // This runs while fewer than two tools have been discovered or the tutorial is not
            // finished, and it places one mole of each of three kinds.
            if (PlayerPrefs.GetInt("ToolsDiscovered", 0) < 2 || Tutorials.TutorialFinished == false)
            {
                //colocar mole 1 comum, 1 ultra rapida e uma gigante
                //mole comum
                int i = 0;
                float StartX = -6;
                float StartY = 1.7f;
                float StartZ = 0;
                // All three slots below are written as 1 whatever prefab they hold. Their timers
                // are set directly here rather than through CriaMoleOrBanana's type-based
                // doubling.
                Buracos[i] = 1;
                GameObject Mob = MonoBehaviour.Instantiate(Mole,
                    new Vector3(StartX + (i*3)%(15f) + 3f*Mathf.Floor(i/15f),
                    StartY - 1.8f*Mathf.Floor(i/5f),
                    StartZ -1*Mathf.Floor(i/5)),
                    Quaternion.identity);
                BuracosMobs[i] = Mob;
                Animacao Anim = Mob.GetComponent<Animacao>();
                Anim.Posicao = i;
                Anim.Timer = 1.5f;
                Anim.TimerRecuperaBuraco = 1;
                //ultra rapida
                i = 5;
                StartX = -6;
                StartY = 1.7f;
                StartZ = 0;
                Buracos[i] = 1;
                Mob = MonoBehaviour.Instantiate(FastMole,
                    new Vector3(StartX + (i * 3) % (15f) + 3f * Mathf.Floor(i / 15f),
                    StartY - 1.8f * Mathf.Floor(i / 5f),
                    StartZ - 1 * Mathf.Floor(i / 5)),
                    Quaternion.identity);
                BuracosMobs[i] = Mob;
                Anim = Mob.GetComponent<Animacao>();
                Anim.Posicao = i;
                Anim.Timer = 1.5f;
                Anim.TimerRecuperaBuraco = 1;
                //gigante
                i = 15;
                StartX = -6;
                StartY = 1.7f;
                StartZ = 0;
                Buracos[i] = 1;
                Mob = MonoBehaviour.Instantiate(BigMole,
                    new Vector3(StartX + (i * 3) % (15f) + 3f * Mathf.Floor(i / 15f),
                    StartY - 1.8f * Mathf.Floor(i / 5f),
                    StartZ - 1 * Mathf.Floor(i / 5)),
                    Quaternion.identity);
                BuracosMobs[i] = Mob;
                Anim = Mob.GetComponent<Animacao>();
                Anim.Posicao = i;
                Anim.Timer = 1.5f;
                Anim.TimerRecuperaBuraco = 1;
            }
        }
    }

    /// <summary>
    /// Writes the 18 codes into Buracos, which must already be allocated, then sets the three pace
    /// values. Time-attack mode speeds them up, and crystal levels 7 and 21 shorten Timer. It is
    /// called once, from Start.
    /// </summary>
    private void InGameInit(
            int Hole0, int Hole1, int Hole2, int Hole3,
            int Hole4, int Hole5, int Hole6, int Hole7,
            int Hole8, int Hole9, int Hole10, int Hole11,
            int Hole12, int Hole13, int Hole14, int Hole15,
            int Hole16, int Hole17, float VarTimer, float VarRecover, float VarNewMob)
    {
        Buracos[0] = Hole0;
        Buracos[1] = Hole1;
        Buracos[2] = Hole2;
        Buracos[3] = Hole3;

        Buracos[4] = Hole4;
        Buracos[5] = Hole5;
        Buracos[6] = Hole6;
        Buracos[7] = Hole7;

        Buracos[8] = Hole8;
        Buracos[9] = Hole9;
        Buracos[10] = Hole10;
        Buracos[11] = Hole11;

        Buracos[12] = Hole12;
        Buracos[13] = Hole13;
        Buracos[14] = Hole14;
        Buracos[15] = Hole15;

        Buracos[16] = Hole16;
        Buracos[17] = Hole17;

        // These are the base values before any mode adjustment below.
        Timer = VarTimer;
        TimerRecuperaBuraco = VarRecover;
        TempoDeNewMob = VarNewMob;

        // Time-attack mode (1) changes the pace in one of three ways, matched on exact float
        // literals passed from Start.
        if (LevelManager.InGemorCrystalMode == 1)
        {
            if (VarTimer == 0.5f)
            {
                // Only level 6 passes Timer 0.5, and it gets a fixed 0.5, 0.3 and 0.3.
                Timer = 0.5f;
                TimerRecuperaBuraco = 0.3f;
                TempoDeNewMob = 0.3f;
            }
            else if (TempoDeNewMob == 0.3f)
            {
                // This case is reached by levels 26 to 29, whose TempoDeNewMob is 0.3. Level 6
                // also has 0.3 but is caught by the case above.
                Timer = 0.8f;
                TimerRecuperaBuraco = 0.3f;
                TempoDeNewMob = 0.3f;
            }
            else
            {
                // Any other level is scaled. For example, 1.5, 1 and 0.5 become 0.75, 0.5 and
                // about 0.333.
                Timer = Timer / 2;
                TimerRecuperaBuraco = TimerRecuperaBuraco / 2;
                TempoDeNewMob = TempoDeNewMob / 1.5f;
            }
        }
        // Crystal levels 7 and 21 divide Timer by 1.5, so both levels' 1.25 becomes about 0.833.
        // Recovery and spawn interval are left unchanged.
        if (   (LevelManager.CurrentLevelPlaying == 7 && LevelManager.InGemorCrystalMode == 2) 
            || (LevelManager.CurrentLevelPlaying == 21 && LevelManager.InGemorCrystalMode == 2))
        {
            Timer = Timer / 1.5f;
        }
    }

    /// <summary>
    /// There are two phases. On the first frame after Tutorials.TutorialFinished is true, it spawns
    /// the countdown and latches OneTimeContagem. After that it runs the round only while the HUD
    /// is not paused, MiniContagem.ContagemMole is false and GameOver is false. In that phase it
    /// spawns mobs on a timer, ticks the tool timers, runs each level's special event, checks boss
    /// milestones, and ticks the shake and lightning-banana timers.
    /// </summary>
    void Update()
    {
        if ((OneTimeContagem == false) && Tutorials.TutorialFinished)
        {
            //apagar a mensagem de modo Gemor ou ModoCrystal
            if (LevelManager.InGemorCrystalMode == 2 || LevelManager.CurrentLevelPlaying == 15)
            {
                // Crystal mode and level 15 expect an active object named CrystalMessage(Clone) to
                // exist at this point. GameObject.Find returns null when it does not.
                Destroy(GameObject.Find("CrystalMessage(Clone)").gameObject);
            }

            //contagem
            if (LevelManager.InGemorCrystalMode == 0 || LevelManager.InGemorCrystalMode == 2)
            {
                // z -9 draws the countdown in front of the board.
                Instantiate(Contar, new Vector3(0, 0, -9), Quaternion.identity); //X, Y, Z (Z é profundidade)
            }
            else if (LevelManager.InGemorCrystalMode == 1)
            {
                Instantiate(ContarTimeAttack, new Vector3(0, 0, -9), Quaternion.identity); //X, Y, Z (Z é profundidade)
            }

            // Latching here means a later frame falls through to the gameplay branch, which needs
            // this flag to be true.
            OneTimeContagem = true;
        }

        else if (HUDManager.InPause == false
            && OneTimeContagem == true
            && MiniContagem.ContagemMole == false
            && GameOver == false)
        {
            DeltaTime = Time.deltaTime;

            // Frame time is added up and a mob spawns once it reaches TempoDeNewMob. Counter is
            // reset to 0, so any overshoot is dropped: with a 0.5 s interval and 0.3 s frames,
            // spawns come every 0.6 s.
            Counter += DeltaTime;

            if (Counter >= TempoDeNewMob)
            {
                CriaMoleOrBanana();
                Counter = 0;
            }

            // Each of the four tool timers counts down only while it is positive. In the frame it
            // crosses zero, the tool's text is set back to its remaining amount and its timer
            // label is cleared. The value is left at or below zero, so this block is not entered
            // again until the timer is set positive.
            if (HUDManager.Tool1Active > 0)
            {
                HUDManager.Tool1Active -= DeltaTime;
                if (HUDManager.Tool1Active <= 0)
                {
                    TheHUDManager.Tool1.text = HUDManager.Tool1Amout.ToString();
                    TheHUDManager.Tool1Timer.text = string.Empty;
                }
            }
            if (HUDManager.Tool2Active > 0)
            {
                HUDManager.Tool2Active -= DeltaTime;
                if (HUDManager.Tool2Active <= 0)
                {
                    TheHUDManager.Tool2.text = HUDManager.Tool2Amout.ToString();
                    TheHUDManager.Tool2Timer.text = string.Empty;
                }
            }
            if (HUDManager.Tool3Active > 0)
            {
                HUDManager.Tool3Active -= DeltaTime;
                if (HUDManager.Tool3Active <= 0)
                {
                    TheHUDManager.Tool3.text = HUDManager.Tool3Amout.ToString();
                    TheHUDManager.Tool3Timer.text = string.Empty;
                }
            }
            if (HUDManager.Tool4Active > 0)
            {
                HUDManager.Tool4Active -= DeltaTime;
                if (HUDManager.Tool4Active <= 0)
                {
                    TheHUDManager.Tool4.text = HUDManager.Tool4Amout.ToString();
                    TheHUDManager.Tool4Timer.text = string.Empty;
                }
            }

            //boss1onlyinit
            if (LevelManager.CurrentLevelPlaying == 8 || LevelManager.CurrentLevelPlaying == 27)
            {
                // The sleep cycle for crystal levels 8 and 27 alternates between phases when
                // MeiaLuaTimer runs out, until ScarecrowFINISH becomes true.
                if (LevelManager.InGemorCrystalMode == 2 && ScarecrowFINISH == false)
                {

                    if (MeiaLuaTimer <= 0)
                    {
                        if (MeiaLuaOpen == false)
                        {
                            // When waking, the whole awake phase lasts 2.5 to 5 s, but MeiaLuaOpen
                            // turns true only when EyeOpen runs 2 s in. The eyes are therefore
                            // open for 0.5 to 3 s before the next transition.
                            MeiaLuaTimer = Random.Range(2.5f, 5f);
                            Invoke("EyeOpen", 2);

                            TheBoss.GetComponent<Animator>().Play("OpenEyes");
                            TheBoss.transform.FindChild("ZZZ").GetComponentInChildren<Animator>().Play("OpenEyes");
                            TheBoss.GetComponent<AudioSource>().clip = WakingUp;
                            TheBoss.GetComponent<AudioSource>().Play();
                            TheBoss.GetComponent<AudioSource>().loop = false;
                        }
                        else
                        {
                            // When falling asleep, the next sleep lasts 1 to 10 s. MeiaLuaOpen is
                            // cleared at once and the sleep clip loops.
                            MeiaLuaTimer = Random.Range(1f, 10f);
                            MeiaLuaOpen = false;

                            TheBoss.GetComponent<Animator>().Play("Sleeping");
                            TheBoss.transform.FindChild("ZZZ").GetComponentInChildren<Animator>().Play("Sleeping");
                            TheBoss.GetComponent<AudioSource>().clip = Sleeping;
                            TheBoss.GetComponent<AudioSource>().Play();
                            TheBoss.GetComponent<AudioSource>().loop = true;
                        }
                    }
                    else
                    {
                        MeiaLuaTimer -= DeltaTime;
                    }
                }
            }

            //Especial para banana de ferro
			if (LevelManager.CurrentLevelPlaying == 5 && LevelManager.InGemorCrystalMode == 2
                || LevelManager.CurrentLevelPlaying == 24 && LevelManager.InGemorCrystalMode == 2)
            {
                // Crystal levels 5 and 24 are selected because && binds tighter than ||, so each
                // level is paired with mode 2. Every 10 s, one of the two tool buttons is moved to
                // a random corner.
                TimeTochange += DeltaTime;
                if (TimeTochange >= 10f)
                {
                    GameObject Button = null;
                    // Random.Range with integers excludes the maximum, so this gives 1 or 2:
                    // hammer or net button, with even odds.
                    int value = Random.Range(1, 3);
                    if (value == 1)
                    {
                        Button = HammerButton;
                    }
                    if (value == 2)
                    {
                        Button = NetButton;
                    }

                    // Gives 1 to 4: bottom-left, bottom-right, top-left and top-right corners,
                    // with x ±5.7 and y -3.8 or 1.5.
                    int Corner = Random.Range(1, 5);
                    bool Exception = false;
                    if (Corner == 1)
                    {
						// If either button already sits in the chosen corner, the move is turned
						// into a swap below. Unity's Vector3 == allows a tiny tolerance, so slight
						// float drift still counts as the same corner.
						if (HammerButton.transform.localPosition == new Vector3(-5.7f, -3.8f, -1) || NetButton.transform.localPosition == new Vector3(-5.7f, -3.8f, -1))
						{
							Exception = true;
						} else
						{
                        	Button.transform.localPosition = new Vector3(-5.7f, -3.8f, -1);
                        	// Left corners shift the collider 1.6 left and right corners shift it
                        	// 1.6 right, while the button sprite moves to the corner.
                        	Button.GetComponent<BoxCollider2D>().offset = new Vector2(-1.6f, -0.1f);
						}
                    }
                    else if (Corner == 2)
                    {
                        if (HammerButton.transform.localPosition == new Vector3(5.7f, -3.8f, -1) || NetButton.transform.localPosition == new Vector3(5.7f, -3.8f, -1))
                        {
                            Exception = true;
                        }
						else
						{
                        	Button.transform.localPosition = new Vector3(5.7f, -3.8f, -1);
                        	Button.GetComponent<BoxCollider2D>().offset = new Vector2(1.6f, -0.1f);
						}
                    }
                    else if (Corner == 3)
                    {
						if (HammerButton.transform.localPosition == new Vector3(-5.7f, 1.5f, -1) || NetButton.transform.localPosition == new Vector3(-5.7f, 1.5f, -1))
						{
							Exception = true;
						}
						else
						{
                        	Button.transform.localPosition = new Vector3(-5.7f, 1.5f, -1);
                        	Button.GetComponent<BoxCollider2D>().offset = new Vector2(-1.6f, -0.1f);
						}
                    }
                    else if (Corner == 4)
                    {
                        if (HammerButton.transform.localPosition == new Vector3(5.7f, 1.5f, -1) || NetButton.transform.localPosition == new Vector3(5.7f, 1.5f, -1))
                        {
                            Exception = true;
                        }
						else
						{
                        	Button.transform.localPosition = new Vector3(5.7f, 1.5f, -1);
                        	Button.GetComponent<BoxCollider2D>().offset = new Vector2(1.6f, -0.1f);
						}
                    }

                    // In the swap, the two buttons trade world positions and collider offsets, so
                    // they still change places even when the chosen corner was taken.
                    if (Exception)
                    {
                        Vector3 Old = HammerButton.transform.position;
                        HammerButton.transform.position = NetButton.transform.position;
                        NetButton.transform.position = Old;

                        Vector2 Old2 = HammerButton.transform.GetComponent<BoxCollider2D>().offset;
                        HammerButton.transform.GetComponent<BoxCollider2D>().offset = NetButton.transform.GetComponent<BoxCollider2D>().offset;
                        NetButton.transform.GetComponent<BoxCollider2D>().offset = Old2;
                    }

                    // The 10-second wait restarts only after a move or a swap has been made.
                    TimeTochange = 0;

                    if (MiceTrickySound == null)
                    {
                        MiceTrickySound = Resources.Load("Sounds/MoleNetHit") as AudioClip;
                    }
                    // The cue plays on the HUD's audio source with PlayOneShot, so it does not cut
                    // off that source's current clip.
                    TheHUDManager.gameObject.GetComponent<AudioSource>().PlayOneShot(MiceTrickySound);
                }
            }

            //HammerInEveryhole
            if (LevelManager.CurrentLevelPlaying == 9 && LevelManager.InGemorCrystalMode == 2
                || LevelManager.CurrentLevelPlaying == 20 && LevelManager.InGemorCrystalMode == 2)
            {
                // Crystal levels 9 and 20 run HammerTimer as a countdown. The labels are switched
                // on in a frame where it holds exactly 5, before the first subtraction.
                if (HammerTimer > 0)
                {
                    if (HammerTimer == 5)
                    {
                        CrystalHammerInHandTimerHUD.gameObject.SetActive(true);
                        CrystalHammerInHandTimerHUD2.gameObject.SetActive(true);
                    }

                    // The whole seconds are shown: 4.7 becomes (int)4, then 4 % 60 = 4, displayed
                    // as "0:04".
                    CrystalHammerInHandTimerHUD.text = "0:" + Mathf.Floor((int)HammerTimer % 60).ToString("00");
                    CrystalHammerInHandTimerHUD2.text = "0:" + Mathf.Floor((int)HammerTimer % 60).ToString("00");

                    HammerTimer -= DeltaTime;

                    if (HammerTimer <= 0)
                    {
                        // When the timer runs out, HammerDesactivate is called on the oClick
                        // component of the object named HUDS, the labels are hidden and the cue
                        // sound plays.
                        GameObject.Find("HUDS").GetComponent<oClick>().HammerDesactivate();
                        CrystalHammerInHandTimerHUD.gameObject.SetActive(false);
                        CrystalHammerInHandTimerHUD2.gameObject.SetActive(false);

                        if (MiceTrickySound == null)
                        {
                            MiceTrickySound = Resources.Load("Sounds/MoleNetHit") as AudioClip;
                        }
                        TheHUDManager.gameObject.GetComponent<AudioSource>().PlayOneShot(MiceTrickySound);
                    }
                }
            }

            //Modo Crystal Bombs
            if (LevelManager.CurrentLevelPlaying == 11 && LevelManager.InGemorCrystalMode == 2)
            {
                // Crystal level 11 drops three bomb waves: in the first frame GameTime is below
                // 35, then below 20, then below 7. Because of the else-if chain, at most one wave
                // fires per frame, even if GameTime skips past several thresholds at once.
                if (HUDManager.GameTime < 35 && BombTimers == 0)
                {
                    // Random.Range(10, 16) gives 10 to 15 bombs in this wave.
                    int value = Random.Range(10, 16); // estabelecer quandas bombas
                    if (MiceTrickySound == null)
                    {
                        MiceTrickySound = Resources.Load("Sounds/MoleNetHit") as AudioClip;
                    }
                    TheHUDManager.gameObject.GetComponent<AudioSource>().PlayOneShot(MiceTrickySound);
                    // Bomb i starts above the board at y 7 and a random x between -3.5 and 3.5,
                    // with a random spin of 0 to 359 degrees. It falls to a random y between -1.5
                    // and 0.2.
                    for (int i = 1; i <= value; i++)
                    {
                        float XX = Random.Range(-3.5f, 3.5f);
                        float YY = Random.Range(-1.5f, 0.2f);
                        int Angles = Random.Range(0, 360);

                        // z = -i puts each later bomb in front of the ones before it.
                        GameObject NewBomb = Instantiate(Bomb, new Vector3(XX, 7f, -i), Quaternion.Euler(new Vector3(0, 0, Angles)));
                        NewBomb.GetComponent<MiniAnimBomb>().YDestination = YY;
                        // Bombs start one after another: bomb 1 at about 0.14 s, bomb 7 at 1 s and
                        // bomb 14 at 2 s.
                        NewBomb.GetComponent<MiniAnimBomb>().TimerToBegin = i / 7f; //decrescente a 1 cada segundo
                    }

                    // Moving to stage 1 stops this wave from firing again and opens the next one.
                    BombTimers = 1;
                }
                else if (HUDManager.GameTime < 20 && BombTimers == 1)
                {
                    // The second wave, also 10 to 15 bombs.
                    int value = Random.Range(10, 16);
                    if (MiceTrickySound == null)
                    {
                        MiceTrickySound = Resources.Load("Sounds/MoleNetHit") as AudioClip;
                    }
                    TheHUDManager.gameObject.GetComponent<AudioSource>().PlayOneShot(MiceTrickySound);
                    for (int i = 1; i <= value; i++)
                    {
                        float XX = Random.Range(-3.5f, 3.5f);
                        float YY = Random.Range(-1.5f, 0.2f);
                        int Angles = Random.Range(0, 360);

                        GameObject NewBomb = Instantiate(Bomb, new Vector3(XX, 7f, -i), Quaternion.Euler(new Vector3(0, 0, Angles)));
                        NewBomb.GetComponent<MiniAnimBomb>().YDestination = YY;
                        NewBomb.GetComponent<MiniAnimBomb>().TimerToBegin = i / 7f; //decrescente a 1 cada segundo
                    }
                    BombTimers = 2;
                }
                else if (HUDManager.GameTime < 7 && BombTimers == 2)
                {
                    // The third and last wave for level 11. After it, BombTimers stays at 3.
                    int value = Random.Range(10, 16); // estabelecer quandas bombas
                    if (MiceTrickySound == null)
                    {
                        MiceTrickySound = Resources.Load("Sounds/MoleNetHit") as AudioClip;
                    }
                    TheHUDManager.gameObject.GetComponent<AudioSource>().PlayOneShot(MiceTrickySound);
                    for (int i = 1; i <= value; i++)
                    {
                        float XX = Random.Range(-3.5f, 3.5f);
                        float YY = Random.Range(-1.5f, 0.2f);
                        int Angles = Random.Range(0, 360);

                        GameObject NewBomb = Instantiate(Bomb, new Vector3(XX, 7f, -i), Quaternion.Euler(new Vector3(0, 0, Angles)));
                        NewBomb.GetComponent<MiniAnimBomb>().YDestination = YY;
                        NewBomb.GetComponent<MiniAnimBomb>().TimerToBegin = i / 7f; //decrescente a 1 cada segundo
                    }
                    BombTimers = 3;
                }
            }

            //Modo Crystal Bombs
            if (LevelManager.CurrentLevelPlaying == 22 && LevelManager.InGemorCrystalMode == 2)
            {
                // Crystal level 22 drops five waves, as GameTime goes below 55, 40, 25, 15 and
                // then 7.
                if (HUDManager.GameTime < 55 && BombTimers == 0)
                {
                    // Random.Range(10, 18) gives 10 to 17 bombs per wave on this level.
                    int value = Random.Range(10, 18); // estabelecer quandas bombas
                    if (MiceTrickySound == null)
                    {
                        MiceTrickySound = Resources.Load("Sounds/MoleNetHit") as AudioClip;
                    }
                    TheHUDManager.gameObject.GetComponent<AudioSource>().PlayOneShot(MiceTrickySound);
                    for (int i = 1; i <= value; i++)
                    {
                        float XX = Random.Range(-3.5f, 3.5f);
                        float YY = Random.Range(-1.5f, 0.2f);
                        int Angles = Random.Range(0, 360);

                        GameObject NewBomb = Instantiate(Bomb, new Vector3(XX, 7f, -i), Quaternion.Euler(new Vector3(0, 0, Angles)));
                        NewBomb.GetComponent<MiniAnimBomb>().YDestination = YY;
                        NewBomb.GetComponent<MiniAnimBomb>().TimerToBegin = i / 7f; //decrescente a 1 cada segundo
                    }

                    BombTimers = 1;
                }
                else if (HUDManager.GameTime < 40 && BombTimers == 1)
                {
                    // The second wave for level 22.
                    int value = Random.Range(10, 18);
                    if (MiceTrickySound == null)
                    {
                        MiceTrickySound = Resources.Load("Sounds/MoleNetHit") as AudioClip;
                    }
                    TheHUDManager.gameObject.GetComponent<AudioSource>().PlayOneShot(MiceTrickySound);
                    for (int i = 1; i <= value; i++)
                    {
                        float XX = Random.Range(-3.5f, 3.5f);
                        float YY = Random.Range(-1.5f, 0.2f);
                        int Angles = Random.Range(0, 360);

                        GameObject NewBomb = Instantiate(Bomb, new Vector3(XX, 7f, -i), Quaternion.Euler(new Vector3(0, 0, Angles)));
                        NewBomb.GetComponent<MiniAnimBomb>().YDestination = YY;
                        NewBomb.GetComponent<MiniAnimBomb>().TimerToBegin = i / 7f; //decrescente a 1 cada segundo
                    }
                    BombTimers = 2;
                }
                else if (HUDManager.GameTime < 25 && BombTimers == 2)
                {
                    // The third wave for level 22.
                    int value = Random.Range(10, 18);
                    if (MiceTrickySound == null)
                    {
                        MiceTrickySound = Resources.Load("Sounds/MoleNetHit") as AudioClip;
                    }
                    TheHUDManager.gameObject.GetComponent<AudioSource>().PlayOneShot(MiceTrickySound);
                    for (int i = 1; i <= value; i++)
                    {
                        float XX = Random.Range(-3.5f, 3.5f);
                        float YY = Random.Range(-1.5f, 0.2f);
                        int Angles = Random.Range(0, 360);

                        GameObject NewBomb = Instantiate(Bomb, new Vector3(XX, 7f, -i), Quaternion.Euler(new Vector3(0, 0, Angles)));
                        NewBomb.GetComponent<MiniAnimBomb>().YDestination = YY;
                        NewBomb.GetComponent<MiniAnimBomb>().TimerToBegin = i / 7f; //decrescente a 1 cada segundo
                    }
                    BombTimers = 3;
                }
                else if (HUDManager.GameTime < 15 && BombTimers == 3)
                {
                    // The fourth wave for level 22.
                    int value = Random.Range(10, 18); // estabelecer quandas bombas
                    if (MiceTrickySound == null)
                    {
                        MiceTrickySound = Resources.Load("Sounds/MoleNetHit") as AudioClip;
                    }
                    TheHUDManager.gameObject.GetComponent<AudioSource>().PlayOneShot(MiceTrickySound);
                    for (int i = 1; i <= value; i++)
                    {
                        float XX = Random.Range(-3.5f, 3.5f);
                        float YY = Random.Range(-1.5f, 0.2f);
                        int Angles = Random.Range(0, 360);

                        GameObject NewBomb = Instantiate(Bomb, new Vector3(XX, 7f, -i), Quaternion.Euler(new Vector3(0, 0, Angles)));
                        NewBomb.GetComponent<MiniAnimBomb>().YDestination = YY;
                        NewBomb.GetComponent<MiniAnimBomb>().TimerToBegin = i / 7f; //decrescente a 1 cada segundo
                    }
                    BombTimers = 4;
                }
                else if (HUDManager.GameTime < 7 && BombTimers == 4)
                {
                    // The fifth and last wave. BombTimers then stays at 5.
                    int value = Random.Range(10, 18); // estabelecer quandas bombas
                    if (MiceTrickySound == null)
                    {
                        MiceTrickySound = Resources.Load("Sounds/MoleNetHit") as AudioClip;
                    }
                    TheHUDManager.gameObject.GetComponent<AudioSource>().PlayOneShot(MiceTrickySound);
                    for (int i = 1; i <= value; i++)
                    {
                        float XX = Random.Range(-3.5f, 3.5f);
                        float YY = Random.Range(-1.5f, 0.2f);
                        int Angles = Random.Range(0, 360);

                        GameObject NewBomb = Instantiate(Bomb, new Vector3(XX, 7f, -i), Quaternion.Euler(new Vector3(0, 0, Angles)));
                        NewBomb.GetComponent<MiniAnimBomb>().YDestination = YY;
                        NewBomb.GetComponent<MiniAnimBomb>().TimerToBegin = i / 7f; //decrescente a 1 cada segundo
                    }
                    BombTimers = 5;
                }
            }

            //Specials for Bosses and normals
            if (LevelManager.CurrentLevelPlaying == 15)
            {
                // Boss 1 on level 15. Each step fires once: the first frame SCORE reaches its
                // threshold while LaughCount equals the step. A value of 1 in ActivateBossLaugh
                // means a laugh and a small rock, 2 means a big laugh and a boulder, and NextValue
                // is the next threshold shown on the label.
                int ActivateBossLaugh = 0;
                int NextValue = 0;
                // Steps 0 to 3 throw small rocks at 3000, 7000, 12500 and 19500. Step 4 throws a
                // boulder at 28000, which leaves LaughCount at 5.
                if (LaughCount == 0 && HUDManager.SCORE >= 3000) // Rock 1
                {
                    ActivateBossLaugh = 1;
                    NextValue = 7000;
                }
                else if (LaughCount == 1 && HUDManager.SCORE >= 7000) // Rock 1
                {
                    ActivateBossLaugh = 1;
                    NextValue = 12500;
                }
                else if (LaughCount == 2 && HUDManager.SCORE >= 12500) // Rock 1
                {
                    ActivateBossLaugh = 1;
                    NextValue = 19500;
                }
                else if (LaughCount == 3 && HUDManager.SCORE >= 19500) // Rock 1
                {
                    ActivateBossLaugh = 1;
                    NextValue = 28000;
                }
                else if (LaughCount == 4 && HUDManager.SCORE >= 28000) // Boulder
                {
                    ActivateBossLaugh = 2;
                    NextValue = 38500;
                }
                else if (LaughCount == 6 && HUDManager.SCORE >= 38500) // Rock 1
                {
                    // There is no branch for LaughCount 5, so the chain waits after the boulder
                    // until LaughCount is raised to 6, as StartFire does. It then resumes with
                    // small rocks.
                    ActivateBossLaugh = 1;
                    NextValue = 40600;
                }
                else if (LaughCount == 7 && HUDManager.SCORE >= 40600) // Rock 1
                {
                    ActivateBossLaugh = 1;
                    NextValue = 49000;
                }
                else if (LaughCount == 8 && HUDManager.SCORE >= 49000) // Rock 1
                {
                    ActivateBossLaugh = 1;
                    NextValue = 58100;
                }
                else if (LaughCount == 9 && HUDManager.SCORE >= 58100) // Rock 1
                {
                    ActivateBossLaugh = 1;
                    NextValue = 68000;
                }
                else if (LaughCount == 10 && HUDManager.SCORE >= 68000) // Boulder
                {
                    // The second boulder, at 68000, leaves LaughCount at 11. The chain again has
                    // no branch there and resumes at 12.
                    ActivateBossLaugh = 2;
                    NextValue = 80000;
                }
                else if (LaughCount == 12 && HUDManager.SCORE >= 80000) // Rock 1
                {
                    ActivateBossLaugh = 1;
                    NextValue = 81000;
                }
                else if (LaughCount == 13 && HUDManager.SCORE >= 81000) // Rock 1
                {
                    ActivateBossLaugh = 1;
                    NextValue = 92000;
                }
                else if (LaughCount == 14 && HUDManager.SCORE >= 92000) // Rock 1
                {
                    ActivateBossLaugh = 1;
                    NextValue = 93000;
                }
                else if (LaughCount == 15 && HUDManager.SCORE >= 93000) // Rock 1
                {
                    ActivateBossLaugh = 1;
                    NextValue = 117000;
                }
                else if (LaughCount == 16 && HUDManager.SCORE >= 117000) // Boulder
                {
                    // NextValue stays 0 for the last boulder, so the label reads "Next: 0" (or
                    // "Próximo: 0").
                    ActivateBossLaugh = 2;
                }
                else if (LaughCount == 17)
                {
                    // Ends the round with a bonus of 600 per whole second of GameTime: 23.7 s
                    // becomes 23 * 600 = 13800 points.
                    HUDManager.SCORE += (int)HUDManager.GameTime * 600;
                    TheHUDManager.ITSGAMEOVER();
                }

                if (ActivateBossLaugh == 1)
                {
                    TheBoss.GetComponent<Animator>().Play("Laugh");
                    // The rock is thrown 1.5 s after the laugh starts. If no hole is free then,
                    // SpawnSmallRock keeps retrying every second.
                    Invoke("SpawnSmallRock", 1.5f);
                    LaughCount++;
                    // Each milestone adds 10 s and shows "+:10" in white at (0, -1.6).
                    HUDManager.GameTime += 10;

                    //spawnar more time effect
                    GameObject GameShakeMoreTime = Instantiate<GameObject>(MoreTimeHud, new Vector3(0, -1.6f, -5f), Quaternion.identity);
                    string theValue = "+:" + 10;
                    Color32 theColor = new Color32(255, 255, 255, 255);
                    GameShakeMoreTime.GetComponent<MiniTextMesh>().ChangeValue(theColor, theValue);

                    if (PlayerPrefs.GetString("Language", "English") == "English")
                    {
                        TheBossTimeToScore1.text = "Next: " + NextValue;
                        TheBossTimeToScore2.text = "Next: " + NextValue;
                    }
                    else
                    {
                        TheBossTimeToScore1.text = "Próximo: " + NextValue;
                        TheBossTimeToScore2.text = "Próximo: " + NextValue;
                    }

                    //audio
                    TheBoss.GetComponent<AudioSource>().clip = BigLaugh;
                    TheBoss.GetComponent<AudioSource>().Play();
                }
                else if (ActivateBossLaugh == 2)
                {
                    TheBoss.GetComponent<Animator>().Play("BigLaugh");
                    // The boulder follows 1.2 s after the big laugh. SpawnBigRock picks its side
                    // from LaughCount, which has already been raised here.
                    Invoke("SpawnBigRock", 1.2f);
                    LaughCount++;
                    HUDManager.GameTime += 10;

                    //spawnar more time effect
                    GameObject GameShakeMoreTime = Instantiate<GameObject>(MoreTimeHud, new Vector3(0, -1.6f, -5f), Quaternion.identity);
                    string theValue = "+:" + 10;
                    Color32 theColor = new Color32(255, 255, 255, 255);
                    GameShakeMoreTime.GetComponent<MiniTextMesh>().ChangeValue(theColor, theValue);

                    if (PlayerPrefs.GetString("Language", "English") == "English")
                    {
                        TheBossTimeToScore1.text = "Next: " + NextValue;
                        TheBossTimeToScore2.text = "Next: " + NextValue;
                    }
                    else
                    {
                        TheBossTimeToScore1.text = "Próximo: " + NextValue;
                        TheBossTimeToScore2.text = "Próximo: " + NextValue;
                    }

                    //audio
                    TheBoss.GetComponent<AudioSource>().clip = BigLaugh;
                    TheBoss.GetComponent<AudioSource>().Play();
                }

            }

            else if (LevelManager.CurrentLevelPlaying == 30)
            {
                // Boss 2 on level 30. Each milestone needs LaughCount and nextpointsforboss2 to
                // match and SCORE to be reached. It queues a lightning banana, spawns it at once
                // through CriaMoleOrBanana, and sets NextPoints for the label.
                int NextPoints = 0;

                // Milestones come at 2500, 4700, 7500, 11000 and 17400, which leaves LaughCount at
                // 5. The chain has no branch for 5, 11 or 17, so it waits there until LaughCount,
                // a public field, is raised.
                if (LaughCount == 0 && HUDManager.SCORE >= 2500 && nextpointsforboss2 == 2500) // Emerald
                {
                    // The flag is set before the call, so this call places the lightning banana.
                    // If no hole is open, the flag stays set and the next call that finds one
                    // serves it.
                    CreateLightningBanana = true;
                    CriaMoleOrBanana();
                    NextPoints = 4700;
                    LaughCount++;
                }
                else if (LaughCount == 1 && HUDManager.SCORE >= 4700 && nextpointsforboss2 == 4700) // Diamante
                {
                    CreateLightningBanana = true;
                    CriaMoleOrBanana();
                    NextPoints = 7500;
                    LaughCount++;
                }
                else if (LaughCount == 2 && HUDManager.SCORE >= 7500 && nextpointsforboss2 == 7500) // Diamante
                {
                    CreateLightningBanana = true;
                    CriaMoleOrBanana();
                    NextPoints = 11000;
                    LaughCount++;
                }
                else if (LaughCount == 3 && HUDManager.SCORE >= 11000 && nextpointsforboss2 == 11000) // Diamante
                {
                    CreateLightningBanana = true;
                    CriaMoleOrBanana();
                    NextPoints = 17400;
                    LaughCount++;
                }
                else if (LaughCount == 4 && HUDManager.SCORE >= 17400 && nextpointsforboss2 == 17400) // Diamante
                {
                    CreateLightningBanana = true;
                    CriaMoleOrBanana();
                    NextPoints = 20000;
                    LaughCount++;
                }
                else if (LaughCount == 6 && HUDManager.SCORE >= 20000 && nextpointsforboss2 == 20000) // Diamante
                {
                    // This resumes from LaughCount 6 and continues through 20000, 21000, 24800,
                    // 29000 and 36300 up to LaughCount 11.
                    CreateLightningBanana = true;
                    CriaMoleOrBanana();
                    NextPoints = 21000;
                    LaughCount++;
                }
                else if (LaughCount == 7 && HUDManager.SCORE >= 21000 && nextpointsforboss2 == 21000) // Diamante
                {
                    CreateLightningBanana = true;
                    CriaMoleOrBanana();
                    NextPoints = 24800;
                    LaughCount++;
                }
                else if (LaughCount == 8 && HUDManager.SCORE >= 24800 && nextpointsforboss2 == 24800) // Diamante
                {
                    CreateLightningBanana = true;
                    CriaMoleOrBanana();
                    NextPoints = 29000;
                    LaughCount++;
                }
                else if (LaughCount == 9 && HUDManager.SCORE >= 29000 && nextpointsforboss2 == 29000) // Diamante
                {
                    CreateLightningBanana = true;
                    CriaMoleOrBanana();
                    NextPoints = 36300;
                    LaughCount++;
                }
                else if (LaughCount == 10 && HUDManager.SCORE >= 36300 && nextpointsforboss2 == 36300) // Diamante
                {
                    CreateLightningBanana = true;
                    CriaMoleOrBanana();
                    NextPoints = 39100;
                    LaughCount++;
                }

                else if (LaughCount == 12 && HUDManager.SCORE >= 39100 && nextpointsforboss2 == 39100) // Diamante
                {
                    // This resumes from LaughCount 12 and continues through 39100, 41900, 47200,
                    // 52700 and 68000.
                    CreateLightningBanana = true;
                    CriaMoleOrBanana();
                    NextPoints = 41900;
                    LaughCount++;
                }
                else if (LaughCount == 13 && HUDManager.SCORE >= 41900 && nextpointsforboss2 == 41900) // Diamante
                {
                    CreateLightningBanana = true;
                    CriaMoleOrBanana();
                    NextPoints = 47200;
                    LaughCount++;
                }
                else if (LaughCount == 14 && HUDManager.SCORE >= 47200 && nextpointsforboss2 == 47200) // Diamante
                {
                    CreateLightningBanana = true;
                    CriaMoleOrBanana();
                    NextPoints = 52700;
                    LaughCount++;
                }
                else if (LaughCount == 15 && HUDManager.SCORE >= 52700 && nextpointsforboss2 == 52700) // Diamante
                {
                    CreateLightningBanana = true;
                    CriaMoleOrBanana();
                    NextPoints = 68000;
                    LaughCount++;
                }
                else if (LaughCount == 16 && HUDManager.SCORE >= 68000 && nextpointsforboss2 == 68000) // Diamante
                {
                    CreateLightningBanana = true;
                    CriaMoleOrBanana(); //chamar a banana
                    LaughCount = LaughCount + 1;
                    // 1000000 works as a marker for the final milestone. It leaves LaughCount at
                    // 17, and the label and nextpointsforboss2 are not updated.
                    NextPoints = 1000000;
                }
                else if (LaughCount == 18)
                {
                    // The same time bonus as boss 1, 600 per whole second. It ends the round once
                    // LaughCount is 18.
                    HUDManager.SCORE += (int)HUDManager.GameTime * 600;
                    TheHUDManager.ITSGAMEOVER();
                }


                // The final milestone only re-arms the shock bonus. The other milestones also move
                // nextpointsforboss2 forward and rewrite the label.
                if (NextPoints == 1000000)
                {
                    lightningbananaalreadycalled = false;
                }
                else if (NextPoints != 0)
                {
                    // Because this now equals the next branch's threshold, the milestone just
                    // taken cannot fire again.
                    nextpointsforboss2 = NextPoints;

                    if (PlayerPrefs.GetString("Language", "English") == "English")
                    {
                        TheBossTimeToScore1.text = "Next: " + nextpointsforboss2;
                        TheBossTimeToScore2.text = "Next: " + nextpointsforboss2;
                    }
                    else
                    {
                        TheBossTimeToScore1.text = "Próximo: " + nextpointsforboss2;
                        TheBossTimeToScore2.text = "Próximo: " + nextpointsforboss2;
                    }

                    // Clearing this lets Boss2SHOCKED grant time for the new milestone.
                    lightningbananaalreadycalled = false;
                }
            }

            //reset tremor
            if (ShakeCurrentTime > 0)
            {
                // In the frame the shake time runs out, it is clamped to exactly 0 so this block
                // stops, and the HUD shake is stopped once.
                ShakeCurrentTime -= DeltaTime;
                if (ShakeCurrentTime <= 0)
                {
                    ShakeCurrentTime = 0;
                    TheHUDManager.StopShake();
                }
            }

            //Lightningbanana Hammer reseter
            if (LightningBananaTimer > 0)
            {
                // As with HammerTimer, the labels are switched on in a frame where
                // LightningBananaTimer holds exactly 5.
                if (LightningBananaTimer == 5)
                {
                    CrystalHammerInHandTimerHUD.gameObject.SetActive(true);
                    CrystalHammerInHandTimerHUD2.gameObject.SetActive(true);
                }

                //So para os usos com Lightningbanana
                if (LevelManager.CurrentLevelPlaying != 9 || LevelManager.InGemorCrystalMode != 2)
                {
                    // Together, the two nested checks skip crystal levels 9 and 20, where the
                    // HammerTimer block above owns these labels. The countdown still ticks on
                    // those levels.
                    if (LevelManager.CurrentLevelPlaying != 20 || LevelManager.InGemorCrystalMode != 2)
                    {
                        CrystalHammerInHandTimerHUD.text = "0:" + Mathf.Floor((int)LightningBananaTimer % 60).ToString("00");
                        CrystalHammerInHandTimerHUD2.text = "0:" + Mathf.Floor((int)LightningBananaTimer % 60).ToString("00");
                    }
                }

                // The timer ends at or below zero, so the outer test keeps this block from running
                // again.
                LightningBananaTimer -= DeltaTime;

                //So para os usos com Lightningbanana
                if (LevelManager.CurrentLevelPlaying != 9 || LevelManager.InGemorCrystalMode != 2)
                {
                    if (LevelManager.CurrentLevelPlaying != 20 || LevelManager.InGemorCrystalMode != 2)
                    {
                        if (LightningBananaTimer <= 0)
                        {
                            CrystalHammerInHandTimerHUD.gameObject.SetActive(false);
                            CrystalHammerInHandTimerHUD2.gameObject.SetActive(false);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Picks a uniformly random open hole (code 0), chooses a mob for the current level and mode
    /// from a weighted table, writes its code to Buracos and the instance to BuracosMobs, and gives
    /// its Animacao the hole index and pace values. Update calls it on its spawn timer, and the
    /// boss-2 milestones call it directly. With no open hole it does nothing, unless a lightning
    /// banana is queued, in which case it retries after a second.
    /// </summary>
    public void CriaMoleOrBanana()
    {
        // Starts at the hole count and subtracts every non-zero hole. Unused (-10) and marker (-2,
        // -3, -4) holes count as taken.
        int NotOccupied = Buracos.Length; //the value is the max amount of buracos
        for (int i = 0; i <= Buracos.Length - 1; i++)
        {
            if (Buracos[i] != 0)
            {
                NotOccupied--;
            }
        }
        if (NotOccupied > 0)
        {
            // Random.Range with integers excludes the maximum, so this picks the k-th open hole
            // with k from 1 to NotOccupied, each equally likely.
            int RandomValue = Random.Range(1, NotOccupied + 1); //valores possíveis de não ocupados
            int ActualValueCounter = 0;
            int holewheretoinstantiate = 0;
            // The loop walks the slots, counting only zeros, and stops on the k-th one. For
            // example, with slots 1, 2 and 4 open and k = 2, it stops at hole 2.
            for (holewheretoinstantiate = 0; holewheretoinstantiate <= Buracos.Length - 1; holewheretoinstantiate++)
            {
                if (Buracos[holewheretoinstantiate] == 0)
                {
                    // NotOccupied is at least 1 here, so a matching zero exists and the loop stops
                    // before holewheretoinstantiate runs past the last slot.
                    if (ActualValueCounter == RandomValue - 1)
                    {
                        break; //Value = holewheretoinstantiate
                    }
                    ActualValueCounter++;
                }
            }

            // Each branch below must assign this. The Animacao setup after the branches reads it.
            GameObject WhatWeInstantiate = null;
            //RESPECTIVE STARTUP XYZ
            float StartX = -6;
            float StartY = 1.7f;
            float StartZ = 0;

            // before random to overide, and the m to check probabilities
            int MoleType = 1; //MoleType 1 = Mole

            // The level-specific crystal tables come first, then the plain level ranges in rising
            // order. The first match wins, so crystal levels not listed here (5, 8, 11, 22, 24,
            // 27) use their ordinary range table. Crystal level 7 uses 1 to 4: three in four
            // moles, one in four crystal pieces.
            if (LevelManager.CurrentLevelPlaying == 7 && LevelManager.InGemorCrystalMode == 2)
            {
                MoleType = Random.Range(1, 5);

                if (MoleType <= 3)
                {
                    Buracos[holewheretoinstantiate] = 1;
                    // The hole position is x = -6 + (i*3)%15 + 3*floor(i/15), y = 1.7 -
                    // 1.8*floor(i/5), and z = -floor(i/5), where the z term uses integer division.
                    // Holes 0 to 14 form rows of five at x -6, -3, 0, 3 and 6. Hole 12 is at (0,
                    // -1.9, -2), and holes 15 to 17 sit at x -3, 0 and 3 with y -3.7 and z -3.
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Mole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Novos += 1;
                }
                else if (MoleType >= 4)
                {
                    // Code -2 marks a crystal piece, so the hole stays taken until the code is
                    // cleared.
                    Buracos[holewheretoinstantiate] = -2;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(CrystalPiece,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }

            }
            else if (LevelManager.CurrentLevelPlaying == 9 && LevelManager.InGemorCrystalMode == 2)
            {
                // Crystal level 9 uses 1 to 20: 11 moles, 3 big moles and 6 hammers (code -3).
                MoleType = Random.Range(1, 21);

                if (MoleType <= 11)
                {
                    Buracos[holewheretoinstantiate] = 1;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Mole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Novos += 1;
                }
                else if (MoleType <= 14)
                {
                    Buracos[holewheretoinstantiate] = 3;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(BigMole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 20)
                {
                    Buracos[holewheretoinstantiate] = -3;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Hammer,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
            }
            else if (LevelManager.CurrentLevelPlaying == 12 && LevelManager.InGemorCrystalMode == 2)
            {
                // Crystal level 12 uses 1 to 20: 11 moles, 3 big moles, 4 bananas and 2 triple
                // bananas.
                MoleType = Random.Range(1, 21);

                if (MoleType <= 11)
                {
                    Buracos[holewheretoinstantiate] = 1;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Mole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Novos += 1;
                }
                else if (MoleType <= 14)
                {
                    Buracos[holewheretoinstantiate] = 3;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(BigMole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 18)
                {
                    Buracos[holewheretoinstantiate] = 2;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Banana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1; //Nratos conta tudo os que estão fora
                }
                else if (MoleType <= 20)
                {
                    Buracos[holewheretoinstantiate] = 4;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(TripleBanana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1; //Nratos conta tudo os que estão fora
                }
            }
            else if (LevelManager.CurrentLevelPlaying == 20 && LevelManager.InGemorCrystalMode == 2)
            {
                // Crystal level 20 uses 1 to 23: 11 moles, 2 fast moles, 1 minion, 7 hammers and 2
                // lightning bananas.
                MoleType = Random.Range(1, 24);

                if (MoleType <= 11)
                {
                    Buracos[holewheretoinstantiate] = 1;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Mole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Novos += 1;
                }
                else if (MoleType <= 13)
                {
                    Buracos[holewheretoinstantiate] = 7;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(FastMole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Novos += 1;
                }
                else if (MoleType <= 14)
                {
                    Buracos[holewheretoinstantiate] = 5;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Minion,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 21)
                {
                    Buracos[holewheretoinstantiate] = -3;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Hammer,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 23)
                {
                    Buracos[holewheretoinstantiate] = 8;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(LightningBanana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1; //Nratos conta tudo os que estão fora
                }
            }
            else if (LevelManager.CurrentLevelPlaying == 21 && LevelManager.InGemorCrystalMode == 2)
            {
                // Crystal level 21 uses the same weights as crystal level 20, with crystal pieces
                // (code -2) in place of hammers.
                MoleType = Random.Range(1, 24);

                if (MoleType <= 11)
                {
                    Buracos[holewheretoinstantiate] = 1;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Mole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Novos += 1;
                }
                else if (MoleType <= 13)
                {
                    Buracos[holewheretoinstantiate] = 7;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(FastMole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Novos += 1;
                }
                else if (MoleType <= 14)
                {
                    Buracos[holewheretoinstantiate] = 5;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Minion,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 21)
                {
                    Buracos[holewheretoinstantiate] = -2;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(CrystalPiece,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 23)
                {
                    Buracos[holewheretoinstantiate] = 8;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(LightningBanana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1; //Nratos conta tudo os que estão fora
                }
            }
            else if (LevelManager.CurrentLevelPlaying == 0.5f)
            {
                // Level 0.5 spawns only bananas, and neither tally is raised.
                Buracos[holewheretoinstantiate] = 2;
                WhatWeInstantiate = MonoBehaviour.Instantiate(Banana,
                    new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                    StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                    StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                    Quaternion.identity);
                BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
            }
            else if (LevelManager.CurrentLevelPlaying <= 6)
            {
                // Levels 1 to 6 (level 0 never gets here) use 1 to 4: three in four moles, one in
                // four bananas.
                MoleType = Random.Range(1, 5);

                if (MoleType <= 3)
                {
                    Buracos[holewheretoinstantiate] = 1;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Mole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Novos += 1;
                }
                else if (MoleType >= 4)
                {
                    Buracos[holewheretoinstantiate] = 2;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Banana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }

            }
            else if (LevelManager.CurrentLevelPlaying <= 8)
            {
                // Levels 7 and 8 use 1 to 18: 13 moles, 4 bananas and 1 triple banana.
                MoleType = Random.Range(1, 19);

                if (MoleType <= 13)
                {
                    Buracos[holewheretoinstantiate] = 1;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Mole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Novos += 1;
                }
                else if (MoleType <= 17)
                {
                    Buracos[holewheretoinstantiate] = 2;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Banana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1; //Nratos conta tudo os que estão fora
                }
                else if (MoleType <= 18)
                {
                    Buracos[holewheretoinstantiate] = 4;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(TripleBanana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1; //Nratos conta tudo os que estão fora
                }
            }
            else if (LevelManager.CurrentLevelPlaying <= 11)
            {
                // Levels 9 to 11 use 1 to 20: 11 moles, 3 big moles, 4 bananas and 2 triple
                // bananas.
                MoleType = Random.Range(1, 21);

                if (MoleType <= 11)
                {
                    Buracos[holewheretoinstantiate] = 1;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Mole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Novos += 1;
                }
                else if (MoleType <= 14)
                {
                    Buracos[holewheretoinstantiate] = 3;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(BigMole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 18)
                {
                    Buracos[holewheretoinstantiate] = 2;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Banana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1; //Nratos conta tudo os que estão fora
                }
                else if (MoleType <= 20)
                {
                    Buracos[holewheretoinstantiate] = 4;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(TripleBanana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1; //Nratos conta tudo os que estão fora
                }
            } // nivel 12 a 14
            else if (LevelManager.CurrentLevelPlaying <= 14)
            {
                // Levels 12 to 14 use 1 to 36: 13 moles, 4 big moles, 3 minions, 5 bananas, 4
                // triple bananas and 7 rotten bananas.
                MoleType = Random.Range(1, 37);

                if (MoleType <= 13)
                {
                    Buracos[holewheretoinstantiate] = 1;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Mole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Novos += 1;
                }
                else if (MoleType <= 17)
                {
                    Buracos[holewheretoinstantiate] = 3;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(BigMole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 20)
                {
                    Buracos[holewheretoinstantiate] = 5;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Minion,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 25)
                {
                    Buracos[holewheretoinstantiate] = 2;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Banana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 29)
                {
                    Buracos[holewheretoinstantiate] = 4;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(TripleBanana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 36)
                {
                    Buracos[holewheretoinstantiate] = 6;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(RottenBanana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1; //Nratos conta tudo os que estão fora
                }
            } // nivel com boss
            else if (LevelManager.CurrentLevelPlaying == 15)
            {
                // Level 15, the boss-1 fight, uses the same 1-to-20 weights as levels 9 to 11.
                MoleType = Random.Range(1, 21);

                if (MoleType <= 11)
                {
                    Buracos[holewheretoinstantiate] = 1;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Mole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Novos += 1;
                }
                else if (MoleType <= 14)
                {
                    Buracos[holewheretoinstantiate] = 3;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(BigMole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 18)
                {
                    Buracos[holewheretoinstantiate] = 2;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Banana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1; //Nratos conta tudo os que estão fora
                }
                else if (MoleType <= 20)
                {
                    Buracos[holewheretoinstantiate] = 4;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(TripleBanana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1; //Nratos conta tudo os que estão fora
                }
            }
            else if (LevelManager.CurrentLevelPlaying <= 17)
            {
                // Levels 16 and 17 use 1 to 36: 14 moles, 5 bananas, 2 triple bananas, 1 minion
                // and 14 rotten bananas.
                MoleType = Random.Range(1, 37);

                if (MoleType <= 14)
                {
                    Buracos[holewheretoinstantiate] = 1;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Mole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Novos += 1;
                }
                else if (MoleType <= 19)
                {
                    Buracos[holewheretoinstantiate] = 2;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Banana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1; //Nratos conta tudo os que estão fora
                }
                else if (MoleType <= 21)
                {
                    Buracos[holewheretoinstantiate] = 4;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(TripleBanana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 22)
                {
                    Buracos[holewheretoinstantiate] = 5;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Minion,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 36)
                {
                    Buracos[holewheretoinstantiate] = 6;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(RottenBanana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1; //Nratos conta tudo os que estão fora
                }
            }// nível entre 18 e 19
            else if (LevelManager.CurrentLevelPlaying <= 19)
            {
                // Levels 18 and 19 use 1 to 31: 18 moles, 6 bananas, 2 triple bananas, 1 minion
                // and 4 fast moles.
                MoleType = Random.Range(1, 32);

                if (MoleType <= 18)
                {
                    Buracos[holewheretoinstantiate] = 1;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Mole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Novos += 1;
                }
                else if (MoleType <= 24)
                {
                    Buracos[holewheretoinstantiate] = 2;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Banana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1; //Nratos conta tudo os que estão fora
                }
                else if (MoleType <= 26)
                {
                    Buracos[holewheretoinstantiate] = 4;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(TripleBanana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 27)
                {
                    Buracos[holewheretoinstantiate] = 5;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Minion,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 31)
                {
                    Buracos[holewheretoinstantiate] = 7;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(FastMole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Novos += 1;
                }
            } //nivel 20 a 22
            else if (LevelManager.CurrentLevelPlaying <= 22)
            {
                // Levels 20 to 22 use 1 to 21: 11 moles, 3 fast moles, 1 minion, 4 bananas and 2
                // lightning bananas.
                MoleType = Random.Range(1, 22);

                if (MoleType <= 11)
                {
                    Buracos[holewheretoinstantiate] = 1;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Mole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Novos += 1;
                }
                else if (MoleType <= 14)
                {
                    Buracos[holewheretoinstantiate] = 7;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(FastMole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Novos += 1;
                }
                else if (MoleType <= 15)
                {
                    Buracos[holewheretoinstantiate] = 5;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Minion,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 19)
                {
                    Buracos[holewheretoinstantiate] = 2;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Banana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1; //Nratos conta tudo os que estão fora
                }
                else if (MoleType <= 21)
                {
                    Buracos[holewheretoinstantiate] = 8;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(LightningBanana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1; //Nratos conta tudo os que estão fora
                }
            } //nivel 23 a 26
            else if (LevelManager.CurrentLevelPlaying <= 26)
            {
                // Levels 23 to 26 use 1 to 27: 10 moles, 2 fast moles, 7 code-9 mobs, 2 minions, 4
                // bananas and 2 lightning bananas.
                MoleType = Random.Range(1, 28);

                if (MoleType <= 10)
                {
                    Buracos[holewheretoinstantiate] = 1;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Mole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Novos += 1;
                }
                else if (MoleType <= 12)
                {
                    Buracos[holewheretoinstantiate] = 7;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(FastMole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Novos += 1;
                }
                else if (MoleType <= 19)
                {
                    Buracos[holewheretoinstantiate] = 9;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(FakeBananaMole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 21)
                {
                    Buracos[holewheretoinstantiate] = 5;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Minion,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 25)
                {
                    Buracos[holewheretoinstantiate] = 2;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Banana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1; //Nratos conta tudo os que estão fora
                }
                else if (MoleType <= 27)
                {
                    Buracos[holewheretoinstantiate] = 8;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(LightningBanana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1; //Nratos conta tudo os que estão fora
                }
            }
            else if (LevelManager.CurrentLevelPlaying <= 29)
            {
                // Levels 27 to 29 use 1 to 28: 10 moles, 9 code-9 mobs, 1 minion, 7 bananas and 1
                // lightning banana.
                MoleType = Random.Range(1, 29);

                if (MoleType <= 10)
                {
                    Buracos[holewheretoinstantiate] = 1;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Mole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Novos += 1;
                }
                else if (MoleType <= 19)
                {
                    Buracos[holewheretoinstantiate] = 9;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(FakeBananaMole,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 20)
                {
                    Buracos[holewheretoinstantiate] = 5;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Minion,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 27)
                {
                    Buracos[holewheretoinstantiate] = 2;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(Banana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1;
                }
                else if (MoleType <= 28)
                {
                    Buracos[holewheretoinstantiate] = 8;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(LightningBanana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    Nratos += 1; //Nratos conta tudo os que estão fora
                }
            } // nivel 30 boss
            else if (LevelManager.CurrentLevelPlaying <= 30)
            {
                // On level 30, a queued lightning banana takes priority and clears the queue.
                // Otherwise it uses 1 to 27: 10 moles, 1 fast mole, 8 code-9 mobs, 1 minion and 7
                // bananas.
                if (CreateLightningBanana)
                {
                    Buracos[holewheretoinstantiate] = 8;
                    WhatWeInstantiate = MonoBehaviour.Instantiate(LightningBanana,
                        new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                        StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                        StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                        Quaternion.identity);
                    BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                    CreateLightningBanana = false;
                }
                else
                {
                    MoleType = Random.Range(1, 28);

                    if (MoleType <= 10)
                    {
                        Buracos[holewheretoinstantiate] = 1;
                        WhatWeInstantiate = MonoBehaviour.Instantiate(Mole,
                            new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                            StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                            StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                            Quaternion.identity);
                        BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                        Novos += 1;
                    }
                    else if (MoleType <= 11)
                    {
                        Buracos[holewheretoinstantiate] = 7;
                        WhatWeInstantiate = MonoBehaviour.Instantiate(FastMole,
                            new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                            StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                            StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                            Quaternion.identity);
                        BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                        Novos += 1;
                    }
                    else if (MoleType <= 19)
                    {
                        Buracos[holewheretoinstantiate] = 9;
                        WhatWeInstantiate = MonoBehaviour.Instantiate(FakeBananaMole,
                            new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                            StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                            StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                            Quaternion.identity);
                        BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                        Nratos += 1;
                    }
                    else if (MoleType <= 20)
                    {
                        Buracos[holewheretoinstantiate] = 5;
                        WhatWeInstantiate = MonoBehaviour.Instantiate(Minion,
                            new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                            StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                            StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                            Quaternion.identity);
                        BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                        Nratos += 1;
                    }
                    else if (MoleType <= 27)
                    {
                        Buracos[holewheretoinstantiate] = 2;
                        WhatWeInstantiate = MonoBehaviour.Instantiate(Banana,
                            new Vector3(StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f),
                            StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f),
                            StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5)),
                            Quaternion.identity);
                        BuracosMobs[holewheretoinstantiate] = WhatWeInstantiate;
                        Nratos += 1;
                    }
                }
            }

            // Banana codes 2, 4 and 6 can hold several Animacao scripts in their children, and
            // every one gets the hole index and pace. The other codes set up the single Animacao
            // on the root object.
            if (Buracos[holewheretoinstantiate] == 2 || Buracos[holewheretoinstantiate] == 4 || Buracos[holewheretoinstantiate] == 6)
            {
                Animacao[] AnimationCodes = WhatWeInstantiate.GetComponentsInChildren<Animacao>();
                foreach (Animacao Anim in AnimationCodes)
                {
                    Anim.Posicao = holewheretoinstantiate;
                    Anim.TimerRecuperaBuraco = TimerRecuperaBuraco;
                    if (Buracos[holewheretoinstantiate] == 4)
                    {
                        // Triple bananas stay up twice as long. With Timer 1.25 they get 2.5.
                        Anim.Timer = Timer * 2;
                    }
                    else
                    {
                        Anim.Timer = Timer;
                    }
                }
            }
            else
            {
                // This branch also covers the hammer (-3) and crystal-piece (-2) markers, so those
                // prefabs must carry an Animacao on their root.
                Animacao Anim = WhatWeInstantiate.GetComponent<Animacao>();
                Anim.Posicao = holewheretoinstantiate;
                Anim.TimerRecuperaBuraco = TimerRecuperaBuraco;
                if (Buracos[holewheretoinstantiate] == 3)
                {
                    // Big moles (code 3) also get double Timer.
                    Anim.Timer = Timer * 2;
                }
                else
                {
                    Anim.Timer = Timer;
                }
            }
        }
        else if (NotOccupied <= 0 && CreateLightningBanana) //Caso tenha de criar um lightningBanana e a mole interferir com a banana
        {
            // With every hole taken and a lightning banana queued, the call runs again in 1 s. It
            // keeps doing so until a hole frees and the queued banana is placed.
            Invoke("CriaMoleOrBanana", 1);
        }
    }

    /// <summary>
    /// Each call during the round counts one escape, colours the matching indicator and ends the
    /// round at the tenth.
    /// </summary>
    public void MoleEscaped()
    {
        if (GameOver == false)
        {
            MolesEscaped += 1;

            if (MolesEscaped <= 10)
            {
                // The first escape colours MoleIndicators[0] and the tenth colours [9]. Calls
                // beyond 10 colour nothing.
                MoleIndicators[MolesEscaped - 1].GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 255);
            }

            // Game over is triggered from 10 onward, so any later call before GameOver turns true
            // triggers it again.
            if (MolesEscaped >= 10)
            {
                TheHUDManager.ITSGAMEOVER();
            }
        }
    }

    /// <summary>
    /// Works like MoleEscaped, with a limit of 5. CrystalPieceIndicator[0] to [4] are coloured and
    /// the fifth crystal ends the round.
    /// </summary>
    public void CaughtCrystal()
    {
        if (GameOver == false)
        {
            CrystalsCaught += 1;

            if (CrystalsCaught <= 5)
            {
                CrystalPieceIndicator[CrystalsCaught - 1].GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 255);
            }

            if (CrystalsCaught >= 5)
            {
                TheHUDManager.ITSGAMEOVER();
            }
        }
    }

    /// <summary>
    /// Scheduled by Update with Invoke 2 s after a wake-up starts. Only this opens the eyes.
    /// </summary>
    private void EyeOpen()
    {
        MeiaLuaOpen = true;
    }

    /// <summary>
    /// Throws a small rock into a random open hole, chosen the same way as in CriaMoleOrBanana. The
    /// hole is marked -4 so nothing spawns under the rock. With no open hole, it reschedules itself
    /// every second until one opens.
    /// </summary>
    public void SpawnSmallRock()
    {
        int NotOccupied = Buracos.Length; //the value is the max amount of buracos
        for (int i = 0; i <= Buracos.Length - 1; i++)
        {
            if (Buracos[i] != 0)
            {
                NotOccupied--;
            }
        }
        if (NotOccupied > 0)
        {
            // Throw is started only if it is not already the current animation state, so a new
            // throw does not restart it.
            if (TheBoss.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Throw") == false)
            {
                TheBoss.GetComponent<Animator>().Play("Throw");
            }

            //instantiate SmallRock
            GameObject RockInstantiat = GameObject.Instantiate<GameObject>(SmallRock);

            // This picks the k-th open hole with k from 1 to NotOccupied, as in CriaMoleOrBanana.
            int RandomValue = Random.Range(1, NotOccupied + 1);
            int ActualValueCounter = 0;
            int holewheretoinstantiate = 0;
            for (holewheretoinstantiate = 0; holewheretoinstantiate <= Buracos.Length - 1; holewheretoinstantiate++)
            {
                if (Buracos[holewheretoinstantiate] == 0)
                {
                    if (ActualValueCounter == RandomValue - 1)
                    {
                        break;
                    }
                    ActualValueCounter++;
                }
            }

            float StartX = -6;
            float StartY = 1.7f;
            float StartZ = 0;

            // Code -4 keeps CriaMoleOrBanana and later rock throws from choosing this hole.
            Buracos[holewheretoinstantiate] = -4;
            BuracosMobs[holewheretoinstantiate] = RockInstantiat;

            RockInstantiat.GetComponent<MiniSmallRock>().XFallStart = (StartX + (holewheretoinstantiate * 3) % (15f) + 3f * Mathf.Floor(holewheretoinstantiate / 15f));
            // The rock falls to 0.6 above the hole's y: hole 7 gives 1.7 - 1.8 + 0.6 = 0.5.
            RockInstantiat.GetComponent<MiniSmallRock>().YDestination = (StartY - 1.8f * Mathf.Floor(holewheretoinstantiate / 5f) + 0.6f);
            RockInstantiat.GetComponent<MiniSmallRock>().ZFallStart = (StartZ - 1 * Mathf.Floor(holewheretoinstantiate / 5));

            MiniSmallRock Anim = RockInstantiat.GetComponent<MiniSmallRock>();
            Anim.i = holewheretoinstantiate;
            Anim.TimerRecuperaBuraco = TimerRecuperaBuraco;
            // A Timer of 999 keeps the rock in place. TimerRecuperaBuraco is still passed on.
            Anim.Timer = 999;
            TheBoss.GetComponent<AudioSource>().PlayOneShot(RockLaunch);
        }
        else
        {
            Invoke("SpawnSmallRock", 1);
        }
    }

    /// <summary>
    /// Throws a boulder to the left or right side of the board without taking a hole. It is called
    /// by Invoke 1.2 s after a boulder laugh, by which point LaughCount has already been raised to
    /// 5, 11 or 17.
    /// </summary>
    public void SpawnBigRock()
    {
        GameObject RockInstantiat = GameObject.Instantiate<GameObject>(BigRock);
        MiniSmallRock Anim = RockInstantiat.GetComponent<MiniSmallRock>();

        float XStart = -4.4f;
        float YEnd = 0.9f;
        float ZStart = -3f;

        // At LaughCount 17 the boulder goes left (index 0), at 11 right (index 3, x 4.4), and at 5
        // left again. Below 4 it keeps x -4.4 and the prefab's own index.
        if (LaughCount >= 16)
        {
            XStart = -4.4f;
            Anim.i = 0;
        }
        else if (LaughCount >= 10)
        {
            XStart = 4.4f;
            Anim.i = 3;
        }
        else if (LaughCount >= 4)
        {
            XStart = -4.4f;
            Anim.i = 0;
        }

        Anim.XFallStart = XStart;
        Anim.YDestination = YEnd;
        Anim.ZFallStart = ZStart;

        Anim.TimerRecuperaBuraco = TimerRecuperaBuraco;
        Anim.Timer = 999; //a pedra vai-se manter fixe
        TheBoss.GetComponent<AudioSource>().PlayOneShot(RockLaunch);
    }

    /// <summary>
    /// Called when a small rock is destroyed. It plays the short laugh and grants 5 s, shown as
    /// "+:05".
    /// </summary>
    public void SmallRockDestroid()
    {
        TheBoss.GetComponent<Animator>().Play("SmallLaugh");
        TheBoss.GetComponent<AudioSource>().clip = SmallLaugh;
        TheBoss.GetComponent<AudioSource>().Play();
        HUDManager.GameTime += 5;

        //spawnar more time effect
        GameObject GameShakeMoreTime = Instantiate<GameObject>(MoreTimeHud, new Vector3(0, -1.6f, -5f), Quaternion.identity);
        string theValue = "+:05";
        Color32 theColor = new Color32(255, 255, 255, 255);
        GameShakeMoreTime.GetComponent<MiniTextMesh>().ChangeValue(theColor, theValue);

    }

    /// <summary>
    /// Each call lights a fire effect, lowers the pace and counts a boss-1 step. It also raises
    /// LaughCount, which lets Update's milestone chain resume after each boulder.
    /// </summary>
    public void StartFire()
    {
        boss1fire++;

        if (boss1fire == 1)
        {
            GameObject FirePrefab = Resources.Load<GameObject>("Other Stuff/Fire Effect 1");
            Instantiate<GameObject>(FirePrefab);

            // The flame clip plays three times: now, after 0.5 s and after 1 s, through
            // MoreFireSound.
            TheBoss.GetComponent<AudioSource>().PlayOneShot(FireSound);
            Invoke("MoreFireSound", 0.5f);
            Invoke("MoreFireSound", 1f);

            // The first fire sets the pace to 1.25, 0.9 and 0.5, down from level 15's 1.5, 1 and
            // 0.5.
            Timer = 1.25f;
            TimerRecuperaBuraco = 0.9f;
            TempoDeNewMob = 0.5f;
        }
        else if (boss1fire == 2)
        {
            GameObject FirePrefab = Resources.Load<GameObject>("Other Stuff/Fire Effect 2");
            Instantiate<GameObject>(FirePrefab);

            TheBoss.GetComponent<AudioSource>().PlayOneShot(FireSound);
            Invoke("MoreFireSound", 0.5f);
            Invoke("MoreFireSound", 1f);

            // The second fire sets 1.0, 0.8 and 0.4 and switches the music on the object named
            // HUDManager to BgWhackMoleFast.
            Timer = 1.00f;
            TimerRecuperaBuraco = 0.8f;
            TempoDeNewMob = 0.4f;

            //change music for fast music
            GameObject.Find("HUDManager").GetComponent<AudioSource>().clip = Resources.Load("BgWhackMoleFast") as AudioClip;
            GameObject.Find("HUDManager").GetComponent<AudioSource>().Play();

        }
        else if (boss1fire == 3)
        {
            // The third fire adds only the effect and sound. The pace is left as it is.
            GameObject FirePrefab = Resources.Load<GameObject>("Other Stuff/Fire Effect 3");
            Instantiate<GameObject>(FirePrefab);

            TheBoss.GetComponent<AudioSource>().PlayOneShot(FireSound);
            Invoke("MoreFireSound", 0.5f);
            Invoke("MoreFireSound", 1f);
        }

        TheBoss.GetComponent<Animator>().Play("OddLaugh");
        TheBoss.GetComponent<AudioSource>().clip = LaughOnFire;
        TheBoss.GetComponent<AudioSource>().Play();
        // Raises LaughCount from 5 to 6 or from 11 to 12, unblocking the milestone chain in
        // Update.
        LaughCount++;
        // Each fire grants 20 s, shown as "+:20".
        HUDManager.GameTime += 20;

        //spawnar more time effect
        GameObject GameShakeMoreTime = Instantiate<GameObject>(MoreTimeHud, new Vector3(0, -1.6f, -5f), Quaternion.identity);
        string theValue = "+:" + 20;
        Color32 theColor = new Color32(255, 255, 255, 255);
        GameShakeMoreTime.GetComponent<MiniTextMesh>().ChangeValue(theColor, theValue);

        //set progress indcator
        Boss1ProgressIndicator[IndicatorCount].GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
        // IndicatorCount starts at 0 on level 15 and moves one step per fire, so
        // Boss1ProgressIndicator needs an entry for each StartFire call.
        IndicatorCount++;
    }

    /// <summary>
    /// Invoked twice by StartFire to layer the flame sound.
    /// </summary>
    public void MoreFireSound()
    {
        TheBoss.GetComponent<AudioSource>().PlayOneShot(FireSound);
    }

    /// <summary>
    /// Plays the shock on boss 2 and brings it to the front at z -5. The first shock after each
    /// milestone also grants time, which depends on LaughCount: 10 s for steps 1 to 4 and 6 to 10
    /// and 12 to 15, 20 s plus a post animation at 5 and 11, 30 s at 16, and only the third post
    /// animation at 17 or above.
    /// </summary>
    public void Boss2SHOCKED()
    {
        // Rebind resets the animator so that SHOCKED starts from its beginning, even if it was
        // already playing.
        TheBoss.GetComponent<Animator>().Rebind();
        TheBoss.GetComponent<Animator>().Play("SHOCKED");
        TheBoss.GetComponent<AudioSource>().PlayOneShot(Shock);
        TheBoss.GetComponent<AudioSource>().clip = Shocked;
        TheBoss.GetComponent<AudioSource>().Play();

        //fica por cima de tudo
        TheBoss.transform.position = new Vector3(TheBoss.transform.position.x, TheBoss.transform.position.y, -5);

        //dar mais tempo
        if (lightningbananaalreadycalled == false)
        {
            // Setting this first means repeat shocks before the next milestone skip all the
            // bonuses below.
            lightningbananaalreadycalled = true;

            // Ordinary steps each light one indicator. Over LaughCount 1 to 15 this and the 5 and
            // 11 branches light at most 15 indicators.
            if (LaughCount != 5 && LaughCount != 11 && LaughCount < 16)
            {
                HUDManager.GameTime += 10;

                //spawnar more time effect
                GameObject GameShakeMoreTime = Instantiate<GameObject>(MoreTimeHud, new Vector3(TheBoss.transform.position.x, TheBoss.transform.position.y + 1, -10f), Quaternion.identity);
                GameShakeMoreTime.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                string theValue = "+:" + 10;
                Color32 theColor = new Color32(255, 200, 0, 255); //amarelo
                GameShakeMoreTime.GetComponent<MiniTextMesh>().ChangeValue(theColor, theValue);

                //set progress indcator
                Boss2ProgressIndicator[IndicatorCount].GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                IndicatorCount++;
            }
            else if (LaughCount >= 17)
            {
                // LaughCount 17 or above plays the Post Shock3 animation and sound and grants no
                // time.
                GameObject.Find("Post Shock3").GetComponent<Animation>().Play();
                TheBoss.GetComponent<AudioSource>().PlayOneShot(PostGoingDown);
            }
            else if (LaughCount >= 16)
            {
                // LaughCount 16 grants 30 s.
                HUDManager.GameTime += 30;

                //spawnar more time effect
                GameObject GameShakeMoreTime = Instantiate<GameObject>(MoreTimeHud, new Vector3(TheBoss.transform.position.x, TheBoss.transform.position.y + 1, -10f), Quaternion.identity);
                GameShakeMoreTime.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                string theValue = "+:" + 30;
                Color32 theColor = new Color32(255, 200, 0, 255); //amarelo
                GameShakeMoreTime.GetComponent<MiniTextMesh>().ChangeValue(theColor, theValue);

                if (LaughCount <= 15)
                {
                    //set progress indcator
                    Boss2ProgressIndicator[IndicatorCount].GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                    IndicatorCount++;
                }
            }
            else if (LaughCount >= 11)
            {
                // LaughCount 11 grants 20 s, plays the Post Shock2 animation and lights an
                // indicator.
                HUDManager.GameTime += 20;

                //spawnar more time effect
                GameObject GameShakeMoreTime = Instantiate<GameObject>(MoreTimeHud, new Vector3(TheBoss.transform.position.x, TheBoss.transform.position.y + 1, -10f), Quaternion.identity);
                GameShakeMoreTime.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                string theValue = "+:" + 20;
                Color32 theColor = new Color32(255, 200, 0, 255); //amarelo
                GameShakeMoreTime.GetComponent<MiniTextMesh>().ChangeValue(theColor, theValue);

                GameObject.Find("Post Shock2").GetComponent<Animation>().Play();
                TheBoss.GetComponent<AudioSource>().PlayOneShot(PostGoingDown);

                //set progress indcator
                Boss2ProgressIndicator[IndicatorCount].GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                IndicatorCount++;
            }
            else if (LaughCount >= 5)
            {
                // LaughCount 5 grants 20 s, plays the Post Shock1 animation and lights an
                // indicator.
                HUDManager.GameTime += 20;

                //spawnar more time effect
                GameObject GameShakeMoreTime = Instantiate<GameObject>(MoreTimeHud, new Vector3(TheBoss.transform.position.x, TheBoss.transform.position.y + 1, -10f), Quaternion.identity);
                GameShakeMoreTime.transform.localScale = new Vector3(0.5f, 0.5f, 1);
                string theValue = "+:" + 20;
                Color32 theColor = new Color32(255, 200, 0, 255); //amarelo
                GameShakeMoreTime.GetComponent<MiniTextMesh>().ChangeValue(theColor, theValue);

                GameObject.Find("Post Shock1").GetComponent<Animation>().Play();
                TheBoss.GetComponent<AudioSource>().PlayOneShot(PostGoingDown);

                //set progress indcator
                Boss2ProgressIndicator[IndicatorCount].GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                IndicatorCount++;
            }
        }
    }
}
