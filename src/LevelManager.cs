/*
 * Drives a level-select map and the end-of-level result for a game with thresholds defined for
 * levels 1 to 30 and three play modes. Awake reads progress from PlayerPrefs. In the "Level Menu"
 * scene it reveals HUD entries, greys out unearned stars, gems and crystals, and places fog and
 * black holes by progress. It then fills the threshold table through LevelScoress.
 * DoTheGameOverThings updates the high score and, depending on InGemorCrystalMode, hands off to
 * SaveStarsANDLevelToPass or SaveGemOrCrystalPass; these compare the final score with that table,
 * persist progress and send analytics events. Static fields carry the mode, level and result
 * values shared with the rest of the program.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class LevelManager : MonoBehaviour {
 /// <summary>
 /// Highest level number unlocked, mirrored to the "CurrentLevelToPass" key; passing level L sets
 /// it to L+1, so 0 means no level has been passed yet.
 /// </summary>
 private static int CurrentLevelToPass;
    /// <summary>
    /// Indexed by level number minus one; entries 14 and 29 (levels 15 and 30) get the boss label
    /// in Traduzir and Awake.
    /// </summary>
    public GameObject[] AllHUDLevels;
    /// <summary>
    /// Element 0 blocks the second area until BlackHolesPassed exceeds 0, element 1 blocks the
    /// third until it exceeds 1.
    /// </summary>
    public GameObject[] AllBlackHoles;
    public GameObject BlackHolesFog; 
    public GameObject ComingSoon;
    public GameObject MapPosition;
    /// <summary>
    /// One-based number of the level being played, held as a float and cast to int wherever it
    /// indexes an array.
    /// </summary>
    public static float CurrentLevelPlaying;
    /// <summary>
    /// Read from the "BlackHolesPassed" key; below 1 keeps levels 11 to 25 hidden on the map, below
    /// 2 keeps levels 26 to 30 hidden.
    /// </summary>
    private int BlackHolesPassed;
    /// <summary>
    /// 0 is normal mode, 1 time attack (gems) and 2 challenge (crystals), matching the mode
    /// comments in DoTheGameOverThings.
    /// </summary>
    public static int InGemorCrystalMode;
    /// <summary>
    /// Best score for the level just finished, set by DoTheGameOverThings from either the new score
    /// or the stored one.
    /// </summary>
    public static int CurrentLevelHiScore;
    /// <summary>
    /// Stars from 1 to 3 for the run just finished, or -1 when the run failed.
    /// </summary>
    public static int CurrentLevelStars;

    /// <summary>
    /// Thresholds of the last normal-mode result; the gem and crystal path sets only Star1Score, to
    /// its single minimum.
    /// </summary>
    public static int Star1Score; public static int Star2Score; public static int Star3Score;

    /// <summary>
    /// Stars reported for the run just finished, reset to 0 in Awake; unlike CurrentLevelStars it
    /// is 0 rather than -1 on failure.
    /// </summary>
    public static int StarsDone;

    /// <summary>
    /// These four arrays are indexed by level number minus one and hold best score, stars 0 to 3,
    /// and 0 or 1 flags for gem and crystal.
    /// </summary>
    [Header("Normal Mode")]
    public int[] LevelScores = new int[100];
    public int[] LevelStars = new int[100];
    public int[] LevelGems = new int[100];
    public int[] LevelCrystals = new int[100];

    /// <summary>
    /// Indexed by the level number itself, with row 0 unused; columns 0 to 4 hold the Star1, Star2,
    /// Star3, gem and crystal thresholds.
    /// </summary>
    [Header("Gem and Crystals")]
    public int[,] LevelPassScores = new int[100, 5];

    /// <summary>
    /// Any stored language other than "Portuguese", including the "English" default for a missing
    /// key, gives English text. It sets the same texts as the end of Awake's menu branch, and can
    /// be called outside Awake.
    /// </summary>
    public void Traduzir()
    {
        if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
        {
            ComingSoon.transform.FindChild("Text").GetComponent<TextMesh>().text = "Em breve...";
        }
        else
        {
            ComingSoon.transform.FindChild("Text").GetComponent<TextMesh>().text = "Coming Soon...";
        }

        if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
        {
            AllHUDLevels[14].transform.FindChild("Level").GetComponent<TextMesh>().text = "Chefe";
            AllHUDLevels[14].transform.FindChild("Level (1)").GetComponent<TextMesh>().text = "Chefe";
            AllHUDLevels[29].transform.FindChild("Level").GetComponent<TextMesh>().text = "Chefe";
            AllHUDLevels[29].transform.FindChild("Level (1)").GetComponent<TextMesh>().text = "Chefe";
        }
        else
        {
            AllHUDLevels[14].transform.FindChild("Level").GetComponent<TextMesh>().text = "Boss";
            AllHUDLevels[14].transform.FindChild("Level (1)").GetComponent<TextMesh>().text = "Boss";
            AllHUDLevels[29].transform.FindChild("Level").GetComponent<TextMesh>().text = "Boss";
            AllHUDLevels[29].transform.FindChild("Level (1)").GetComponent<TextMesh>().text = "Boss";
        }


       
    }

    void Awake()   {

        StarsDone = 0;

        // The static mode survives scene loads, so it is cleared everywhere except "Whack The
        // Mole", where a mode set before that scene loads is kept.
        if (SceneManager.GetActiveScene().name != "Whack The Mole") InGemorCrystalMode = 0;

        CurrentLevelToPass = PlayerPrefs.GetInt("CurrentLevelToPass", 0);

        BlackHolesPassed = PlayerPrefs.GetInt("BlackHolesPassed", 0);


        // Saved arrays are read only once some progress exists; at 0 the arrays keep the values
        // they already have. The 100 argument matches their declared length.
        if (CurrentLevelToPass >= 1)
        {
            LevelScores = PlayerPrefsX.GetIntArray("LevelScores", 0, 100);

            LevelStars = PlayerPrefsX.GetIntArray("LevelStars", 0, 100);

            LevelGems = PlayerPrefsX.GetIntArray("LevelGems", 0, 100);

            LevelCrystals = PlayerPrefsX.GetIntArray("LevelCrystals", 0, 100);
        }

        if (SceneManager.GetActiveScene().name == "Level Menu")
        {
            #region Fog Determination


            // Fog sits at y 9.1 up to level 10, at y 27 for 11 to 25, and is hidden for 26 to 30;
            // the area blocks below can override this. Example: CurrentLevelToPass 28 with
            // BlackHolesPassed 1 hides it here, the next block re-shows it, and the third-area
            // block moves it to y 27.
            if (CurrentLevelToPass <= 10) BlackHolesFog.transform.localPosition = new Vector3(-1.2f, 9.1f, -1f);
            if (CurrentLevelToPass > 10 && CurrentLevelToPass <= 25) BlackHolesFog.transform.localPosition = new Vector3(-1.2f, 27f, -1f);
            if (CurrentLevelToPass > 25 && CurrentLevelToPass <= 30)  BlackHolesFog.SetActive(false);

            // Shown only past level 30 with both black holes passed; the text follows the same
            // language rule as Traduzir.
            if (CurrentLevelToPass >= 31 && BlackHolesPassed >= 2)
            {
                ComingSoon.SetActive(true);
                if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
                {
                    ComingSoon.transform.FindChild("Text").GetComponent<TextMesh>().text = "Em breve...";
                }
                else
                {
                    ComingSoon.transform.FindChild("Text").GetComponent<TextMesh>().text = "Coming Soon...";
                }
                
            }
            #endregion

            #region FirstArea
            // Fewer than two black holes means part of the map is still locked, so the fog is
            // re-shown even if the block above hid it.
            if (BlackHolesPassed < 2) BlackHolesFog.SetActive(true);



            // i runs to the smaller of CurrentLevelToPass-1 and 9. Example: CurrentLevelToPass 4
            // reveals indices 0 to 3 (levels 1 to 4), so the newly unlocked level shows too. At 0
            // the body never runs.
            for (int i = 0; i <= CurrentLevelToPass-1 && i <= 9 ; i++)
            {
                AllHUDLevels[i].SetActive(true);
                // Stars are darkened from the top. Example: LevelStars 1 dims Star3 and Star2 and
                // leaves Star1 in its own colour.
                if (LevelStars[i] < 3)
                {
                    AllHUDLevels[i].GetComponentInChildren<Transform>().Find("Star3").gameObject.GetComponent<SpriteRenderer>().color = new Color32(50, 50, 50, 255);
                }
                if (LevelStars[i] < 2)
                {
                    AllHUDLevels[i].GetComponentInChildren<Transform>().Find("Star2").GetComponent<SpriteRenderer>().color = new Color32(50, 50, 50, 255);
                }
                if (LevelStars[i] < 1)
                {
                    AllHUDLevels[i].GetComponentInChildren<Transform>().Find("Star1").GetComponent<SpriteRenderer>().color = new Color32(50, 50, 50, 255);
                }

                // Gem and crystal icons are dimmed unless their level flag is at least 1.
                if (LevelGems[i] < 1)
                {
                    AllHUDLevels[i].GetComponentInChildren<Transform>().Find("Gem").GetComponent<SpriteRenderer>().color = new Color32(50, 50, 50, 255);
                }
                if (LevelCrystals[i] < 1)
                {
                    AllHUDLevels[i].GetComponentInChildren<Transform>().Find("Crystal").GetComponent<SpriteRenderer>().color = new Color32(50, 50, 50, 255);
                }
            }
            #endregion

            #region SecondArea

            // The second area (indices 10 to 24, levels 11 to 25) applies only once progress
            // passes level 10.
            if (CurrentLevelToPass > 10)
            {
                if (BlackHolesPassed > 0)
                {
                    // Same reveal and dimming as the first area, reached only after the first
                    // black hole has been passed.
                    for (int i = 10; i <= CurrentLevelToPass - 1 && i <= 24 ; i++)
                    {
                        AllHUDLevels[i].SetActive(true);
                        if (LevelStars[i] < 3)
                        {
                            AllHUDLevels[i].GetComponentInChildren<Transform>().Find("Star3").GetComponent<SpriteRenderer>().color = new Color32(50, 50, 50, 255);
                        }
                        if (LevelStars[i] < 2)
                        {
                            AllHUDLevels[i].GetComponentInChildren<Transform>().Find("Star2").GetComponent<SpriteRenderer>().color = new Color32(50, 50, 50, 255);
                        }
                        if (LevelStars[i] < 1)
                        {
                            AllHUDLevels[i].GetComponentInChildren<Transform>().Find("Star1").GetComponent<SpriteRenderer>().color = new Color32(50, 50, 50, 255);
                        }

                        if (LevelGems[i] < 1)
                        {
                            AllHUDLevels[i].GetComponentInChildren<Transform>().Find("Gem").GetComponent<SpriteRenderer>().color = new Color32(50, 50, 50, 255);
                        }
                        if (LevelCrystals[i] < 1)
                        {
                            AllHUDLevels[i].GetComponentInChildren<Transform>().Find("Crystal").GetComponent<SpriteRenderer>().color = new Color32(50, 50, 50, 255);
                        }
                    }
                }

                else
                {
                    // Without the first black hole passed, its black hole is shown and the fog
                    // returns to the first-area spot, overriding the placement from the fog block.
                    AllBlackHoles[0].SetActive(true);
                    BlackHolesFog.SetActive(true);
                    BlackHolesFog.transform.localPosition = new Vector3(-1.2f, 9.1f, -1f);
                }
            }

            #endregion

            #region ThirdArea

            // The third area covers indices 25 to 29 (levels 26 to 30) and needs a second black
            // hole passed.
            if (CurrentLevelToPass > 25)
            {
                if (BlackHolesPassed > 1)
                {
                    for (int i = 25; i <= CurrentLevelToPass - 1 && i <= 29; i++)
                    {
                        AllHUDLevels[i].SetActive(true);

                        if (LevelStars[i] < 3) AllHUDLevels[i].GetComponentInChildren<Transform>().Find("Star3").GetComponent<SpriteRenderer>().color = new Color32(50, 50, 50, 255);
                        if (LevelStars[i] < 2) AllHUDLevels[i].GetComponentInChildren<Transform>().Find("Star2").GetComponent<SpriteRenderer>().color = new Color32(50, 50, 50, 255);
                        if (LevelStars[i] < 1) AllHUDLevels[i].GetComponentInChildren<Transform>().Find("Star1").GetComponent<SpriteRenderer>().color = new Color32(50, 50, 50, 255);

                        if (LevelGems[i] < 1)  AllHUDLevels[i].GetComponentInChildren<Transform>().Find("Gem").GetComponent<SpriteRenderer>().color = new Color32(50, 50, 50, 255);
                        if (LevelCrystals[i] < 1) AllHUDLevels[i].GetComponentInChildren<Transform>().Find("Crystal").GetComponent<SpriteRenderer>().color = new Color32(50, 50, 50, 255);
                        
                    }
                }
                else
                {
                    // The second black hole is shown and the fog is moved to the second-area spot
                    // at y 27.
                    AllBlackHoles[1].SetActive(true);
                    BlackHolesFog.SetActive(true);
                    BlackHolesFog.transform.localPosition = new Vector3(-1.2f, 27f, -1f);
                }

            }

            #endregion

            // Centres the map on the highest unlocked entry, never above y -1.21. Example: entry
            // at world y 6 gives -6; entry at y 0.5 gives -0.5, so Min keeps -1.21. The guard
            // avoids index -1 at 0.
            if (CurrentLevelToPass > 0)
                MapPosition.transform.position = new Vector3(1.67f, Mathf.Min(-AllHUDLevels[CurrentLevelToPass - 1].transform.position.y, -1.21f), -1f);

            // Boss labels use the same language rule as Traduzir.
            if (PlayerPrefs.GetString("Language", "English") == "Portuguese")
            {
                AllHUDLevels[14].transform.FindChild("Level").GetComponent<TextMesh>().text = "Chefe";
                AllHUDLevels[14].transform.FindChild("Level (1)").GetComponent<TextMesh>().text = "Chefe";
                AllHUDLevels[29].transform.FindChild("Level").GetComponent<TextMesh>().text = "Chefe";
                AllHUDLevels[29].transform.FindChild("Level (1)").GetComponent<TextMesh>().text = "Chefe";
            }
            else
            {
                AllHUDLevels[14].transform.FindChild("Level").GetComponent<TextMesh>().text = "Boss";
                AllHUDLevels[14].transform.FindChild("Level (1)").GetComponent<TextMesh>().text = "Boss";
                AllHUDLevels[29].transform.FindChild("Level").GetComponent<TextMesh>().text = "Boss";
                AllHUDLevels[29].transform.FindChild("Level (1)").GetComponent<TextMesh>().text = "Boss";
            }

        }


        #region LevelScores

        // Level //Star 3 // Star 2 // Star 1

        LevelScoress(1, 4000, 2500, 1000, 0, 0);
        LevelScoress(2, 8600, 6400, 4300, 0, 0);
        LevelScoress(3, 7800, 5800, 3900, 0, 0);
        LevelScoress(4, 10000, 7400, 4900, 0, 0);
        // Levels 5 to 14 and 20 to 29 carry gem and crystal thresholds, matching the level ranges
        // DoTheGameOverThings accepts in those modes; the other levels pass 0 for both.
        LevelScoress(5, 13600, 10200, 6800, 7900, 12600);
        LevelScoress(6, 5700, 4300, 2900, 900, 4000);
        LevelScoress(7, 9500, 7200, 4800, 10000, 10300);
        LevelScoress(8, 11300, 8500, 5700, 6900, 9300);
        LevelScoress(9, 60400, 45300, 30200, 30400, 32400);
        LevelScoress(10, 47500, 35600, 23800, 15100, 47000);
        LevelScoress(11, 19200, 14400, 9600, 11000, 12300);
        LevelScoress(12, 14200, 10600, 7100, 5300, 9500);
        LevelScoress(13, 50000, 41700, 33400, 23500, 52000);
        // For levels 14 and 26 the -20000 crystal value is not compared in challenge mode;
        // SaveGemOrCrystalPass passes them only on a negative final score.
        LevelScoress(14, 41000, 34200, 27400, 22200, -20000);
        LevelScoress(15, 143000, 130000, 117000, 0, 0);
        LevelScoress(16, 10500, 8700, 7000, 0, 0);
        LevelScoress(17, 10900, 9100, 7300, 0, 0);
        LevelScoress(18, 19300, 16100, 12900, 0, 0);
        LevelScoress(19, 19700, 16400, 13100, 0, 0);
        LevelScoress(20, 30400, 25300, 20300, 19200, 21400);
        LevelScoress(21, 39200, 32700, 26100, 24400, 33400);
        LevelScoress(22, 21400, 17800, 14300, 12100, 17100);
        LevelScoress(23, 17700, 14800, 11800, 12100, 20500);
        LevelScoress(24, 30200, 25200, 20200, 12000, 24400);
        LevelScoress(25, 31400, 26100, 20900, 18200, 38500);
        LevelScoress(26, 18400, 16600, 14800, 7700, -20000);
        LevelScoress(27, 20200, 18800, 16700, 5900, 15700);
        LevelScoress(28, 14600, 13200, 11700, 5200, 14400);
        LevelScoress(29, 42000, 37800, 33600, 16500, 30600);
        LevelScoress(30, 80000, 73600, 68000, 0, 0);

        #endregion
    }

    /// <summary>
    /// Parameters arrive as Star3, Star2, Star1 but are stored reversed. Example: LevelScoress(2,
    /// 8600, 6400, 4300, 0, 0) sets [2,0]=4300, [2,1]=6400, [2,2]=8600. Level must lie in 0 to 99.
    /// </summary>
    public void LevelScoress(int Level, int Star3, int Star2, int Star1, int Gem, int Crystal)
    {
        LevelPassScores[Level,0] = Star1;
        LevelPassScores[Level, 1] = Star2;
        LevelPassScores[Level, 2] = Star3;
        LevelPassScores[Level, 3] = Gem;
        LevelPassScores[Level, 4] = Crystal;

    }

    /// <summary>
    /// Relies on HUDManager.SCORE and CurrentLevelPlaying being set for the run just ended before
    /// this is called.
    /// </summary>
    public void DoTheGameOverThings()
    {
        // The new high score is written to LevelScores in memory; it reaches PlayerPrefs only in
        // SaveStarsANDLevelToPass, that is in normal mode.
        if (HUDManager.SCORE > LevelScores[(int)CurrentLevelPlaying - 1]) //Hi-score
        {
            LevelScores[(int)CurrentLevelPlaying - 1] = HUDManager.SCORE;
            CurrentLevelHiScore = HUDManager.SCORE;
        } else CurrentLevelHiScore = LevelScores[(int)CurrentLevelPlaying - 1];

        // Normal Mode
        if (InGemorCrystalMode == 0)
        {
            // Columns 2, 1 and 0 are passed in Star3, Star2, Star1 order, with the next level
            // number as the value to unlock on a pass.
            SaveStarsANDLevelToPass(                    LevelPassScores[(int)CurrentLevelPlaying,2],LevelPassScores[(int)CurrentLevelPlaying,1],LevelPassScores[(int)CurrentLevelPlaying,0],(int)CurrentLevelPlaying + 1);
        }

        //Time Attack Mode
        if (InGemorCrystalMode == 1)
        {
            // Only levels with gem thresholds are handled. Any other level leaves StarsDone and
            // CurrentLevelStars as they were and sends no analytics.
            if ((CurrentLevelPlaying >= 5 && CurrentLevelPlaying <= 14) || (CurrentLevelPlaying >= 20 && CurrentLevelPlaying <= 29))
            {
                SaveGemOrCrystalPass(LevelPassScores[(int)CurrentLevelPlaying, 3], (int)CurrentLevelPlaying + 1);
            }
        }

        //Challenge Mode
        if (InGemorCrystalMode == 2)
        {
            if ((CurrentLevelPlaying >= 5 && CurrentLevelPlaying <= 14) || (CurrentLevelPlaying >= 20 && CurrentLevelPlaying <= 29))
            {
                // Column 4 holds the crystal threshold used by challenge mode.
                SaveGemOrCrystalPass(LevelPassScores[(int)CurrentLevelPlaying, 4], (int)CurrentLevelPlaying + 1);
            }
        }
    }

    /// <summary>
    /// Reaching Star1 both passes the level and unlocks the next. The star count goes to the
    /// statics and LevelStars, and the result goes to analytics.
    /// </summary>
    private void SaveStarsANDLevelToPass(int Star3, int Star2, int Star1, int CurrentLevelToPassing)
    {
        Star1Score = Star1; Star2Score = Star2; Star3Score = Star3;
        // Persists the high score set just before this call.
        PlayerPrefsX.SetIntArray("LevelScores", LevelScores);
        if (HUDManager.SCORE >= Star1)
        {

            if (CurrentLevelPlaying == 15) MiniAchievements.DoAchievement("achievement_area_1_boss_completed");
            if (CurrentLevelPlaying == 30) MiniAchievements.DoAchievement("achievement_area_2_boss_completed");

            // The static copy takes the new value even on a replay of an earlier level, while the
            // stored value only grows. Example: stored 12, replaying level 3 sets the static to 4
            // and leaves 12 stored.
            CurrentLevelToPass = CurrentLevelToPassing;
            if (CurrentLevelToPass > PlayerPrefs.GetInt("CurrentLevelToPass", 0)) PlayerPrefs.SetInt("CurrentLevelToPass", CurrentLevelToPass);
        }

        // Thresholds are checked from highest down, so the best one met wins. Example: level 2
        // with score 7000 misses 8600, meets 6400, and gets 2 stars.
        if (HUDManager.SCORE >= Star3)
        {
            StarsDone = 3;
            CurrentLevelStars = 3;
            // LevelStars is only raised, never lowered. The save below runs whenever this branch
            // does, since only the assignment is under the if.
            if (3 > LevelStars[(int)CurrentLevelPlaying - 1])
                LevelStars[(int)CurrentLevelPlaying - 1] = 3;
                PlayerPrefsX.SetIntArray("LevelStars", LevelStars);
        }
        else if (HUDManager.SCORE >= Star2)
        {
            StarsDone = 2;
            CurrentLevelStars = 2;
            if (2 > LevelStars[(int)CurrentLevelPlaying - 1])
                LevelStars[(int)CurrentLevelPlaying - 1] = 2;
                PlayerPrefsX.SetIntArray("LevelStars", LevelStars);
            
        }
        else if (HUDManager.SCORE >= Star1)
        {
            StarsDone = 1;
            CurrentLevelStars = 1;
            if (1 > LevelStars[(int)CurrentLevelPlaying - 1])
                LevelStars[(int)CurrentLevelPlaying - 1] = 1;
                PlayerPrefsX.SetIntArray("LevelStars", LevelStars);
        }
        else if (HUDManager.SCORE < Star1)
        {
            // A failed run leaves LevelStars and the unlocked level untouched.
            StarsDone = 0;
            CurrentLevelStars = -1;
        }

        int StarSum = 0;
        // Thirty levels at three stars each total 90, so the achievement needs every level at full
        // stars.
        for (int i = 0; i < 30 ; i++){StarSum += LevelStars[i];}
        if (StarSum >= 90) MiniAchievements.DoAchievement("achievement_have_90_level_stars");


        // Two events record the same result, one as text such as "2 stars" and one as a number;
        // the float level number prints without decimals, as "Level 5".
        Analytics.CustomEvent("Level Stars", new System.Collections.Generic.Dictionary<string, object>
                            { { "Level " + CurrentLevelPlaying + " Normal Mode", StarsDone.ToString() + " stars" } });

        Analytics.CustomEvent("Funnel Level Stars", new System.Collections.Generic.Dictionary<string, object>
                            { { "Level " + CurrentLevelPlaying + " Normal Mode", StarsDone } });



        // One event is sent per tool whose counter is above 0, and a single "None" event when no
        // counter is.
        bool ToolsUsed = false;
        if (oClick.Tool1Used > 0)
        {
            Analytics.CustomEvent("ToolsUsed", new System.Collections.Generic.Dictionary<string, object>
                            { { "Level " + CurrentLevelPlaying + " Normal Mode", "Tool1" } });
            ToolsUsed = true;
        }
        if (oClick.Tool2Used > 0)
        {
            Analytics.CustomEvent("ToolsUsed", new System.Collections.Generic.Dictionary<string, object>
                            { { "Level " + CurrentLevelPlaying + " Normal Mode", "Tool2" } });
            ToolsUsed = true;
        }
        if (oClick.Tool3Used > 0)
        {
            Analytics.CustomEvent("ToolsUsed", new System.Collections.Generic.Dictionary<string, object>
                            { { "Level " + CurrentLevelPlaying + " Normal Mode", "Tool3" } });
            ToolsUsed = true;
        }
        if (oClick.Tool4Used > 0)
        {
            Analytics.CustomEvent("ToolsUsed", new System.Collections.Generic.Dictionary<string, object>
                            { { "Level " + CurrentLevelPlaying + " Normal Mode", "Tool4" } });
            ToolsUsed = true;
        }
        if (ToolsUsed == false)
        {
            Analytics.CustomEvent("ToolsUsed", new System.Collections.Generic.Dictionary<string, object>
                            { { "Level " + CurrentLevelPlaying + " Normal Mode", "None" } });
        }
    }

    /// <summary>
    /// A single minimum score decides the result, and the gem or crystal flag is raised at most
    /// once per level.
    /// </summary>
    private void SaveGemOrCrystalPass(int MinScore,int CurrentLevelToPassing)
    {
        Star1Score = MinScore;
        // Time attack passes on reaching MinScore. Challenge also does, except on levels 14 and
        // 26, which pass only when the final score is negative.
        if (
            (HUDManager.SCORE >= MinScore && InGemorCrystalMode == 1) 
            ||
            (HUDManager.SCORE >= MinScore && InGemorCrystalMode == 2 && CurrentLevelPlaying != 14 && CurrentLevelPlaying != 26)
            ||
            (HUDManager.SCORE < 0 && InGemorCrystalMode == 2 && (CurrentLevelPlaying == 14 || CurrentLevelPlaying == 26))
            
            )
        {
            // The pass is shown as one star in CurrentLevelStars even when the flag was already
            // earned.
            CurrentLevelStars = 1;

            if (InGemorCrystalMode == 1)
            {

                // The guard counts TotalGems once per level; a repeat pass leaves StarsDone as it
                // was.
                if (1 > LevelGems[(int)CurrentLevelPlaying - 1])
                {
                    StarsDone = 1;
                    LevelGems[(int)CurrentLevelPlaying - 1] = 1;
                    PlayerPrefsX.SetIntArray("LevelGems", LevelGems);
                    PlayerPrefs.SetInt("TotalGems", PlayerPrefs.GetInt("TotalGems", 0) + 1);
                }
            }

            else if (InGemorCrystalMode == 2)
            {
                if(CurrentLevelPlaying != 18)
                {
                    // Same once-per-level guard for crystals and TotalCrystals.
                    if (1 > LevelCrystals[(int)CurrentLevelPlaying - 1])
                    {
                        StarsDone = 1;
                        LevelCrystals[(int)CurrentLevelPlaying - 1] = 1;
                        PlayerPrefsX.SetIntArray("LevelCrystals", LevelCrystals);
                        PlayerPrefs.SetInt("TotalCrystals", PlayerPrefs.GetInt("TotalCrystals", 0) + 1);
                    }
                }

                else
                {
                    if (HUDManager.SCORE < 0 )
                    {
                        StarsDone = 1;
                        LevelCrystals[(int)CurrentLevelPlaying - 1] = 1;
                        PlayerPrefsX.SetIntArray("LevelCrystals", LevelCrystals);
                        PlayerPrefs.SetInt("TotalCrystals", PlayerPrefs.GetInt("TotalCrystals", 0) + 1);
                    }
                    
                }
               
            }
        }
        else
        {
            // On failure, already earned gem and crystal flags stay set.
            StarsDone = 0;
            CurrentLevelStars = -1;
        }

        

        // Same analytics as normal mode, labelled "Time Attack Mode", without the numeric "Funnel
        // Level Stars" event.
        if (InGemorCrystalMode == 1)
        {
            Analytics.CustomEvent("Level Stars", new System.Collections.Generic.Dictionary<string, object>
                            { { "Level " + CurrentLevelPlaying + " Time Attack Mode", StarsDone.ToString() + " stars" } });

        bool ToolsUsed = false;
        if (oClick.Tool1Used > 0)
        {
            Analytics.CustomEvent("ToolsUsed", new System.Collections.Generic.Dictionary<string, object>
                            { { "Level " + CurrentLevelPlaying + " Time Attack Mode", "Tool1" } });
            ToolsUsed = true;
        }
        if (oClick.Tool2Used > 0)
        {
            Analytics.CustomEvent("ToolsUsed", new System.Collections.Generic.Dictionary<string, object>
                            { { "Level " + CurrentLevelPlaying + " Time Attack Mode", "Tool2" } });
            ToolsUsed = true;
        }
        if (oClick.Tool3Used > 0)
        {
            Analytics.CustomEvent("ToolsUsed", new System.Collections.Generic.Dictionary<string, object>
                            { { "Level " + CurrentLevelPlaying + " Time Attack Mode", "Tool3" } });
            ToolsUsed = true;
        }
        if (oClick.Tool4Used > 0)
        {
            Analytics.CustomEvent("ToolsUsed", new System.Collections.Generic.Dictionary<string, object>
                            { { "Level " + CurrentLevelPlaying + " Time Attack Mode", "Tool4" } });
            ToolsUsed = true;
        }
        if (ToolsUsed == false)
        {
            Analytics.CustomEvent("ToolsUsed", new System.Collections.Generic.Dictionary<string, object>
                            { { "Level " + CurrentLevelPlaying + " Time Attack Mode", "None" } });
        }
        }
        else if (InGemorCrystalMode == 2)
        {
            // Challenge-mode analytics follow the same pattern, labelled "Challenge Mode".
            Analytics.CustomEvent("Level Stars", new System.Collections.Generic.Dictionary<string, object>
                            { { "Level " + CurrentLevelPlaying + " Challenge Mode", StarsDone.ToString() + " stars" } });

            bool ToolsUsed = false;
            if (oClick.Tool1Used > 0)
            {
                Analytics.CustomEvent("ToolsUsed", new System.Collections.Generic.Dictionary<string, object>
                            { { "Level " + CurrentLevelPlaying + " Challenge Mode", "Tool1" } });
                ToolsUsed = true;
            }
            if (oClick.Tool2Used > 0)
            {
                Analytics.CustomEvent("ToolsUsed", new System.Collections.Generic.Dictionary<string, object>
                            { { "Level " + CurrentLevelPlaying + " Challenge Mode", "Tool2" } });
                ToolsUsed = true;
            }
            if (oClick.Tool3Used > 0)
            {
                Analytics.CustomEvent("ToolsUsed", new System.Collections.Generic.Dictionary<string, object>
                            { { "Level " + CurrentLevelPlaying + " Challenge Mode", "Tool3" } });
                ToolsUsed = true;
            }
            if (oClick.Tool4Used > 0)
            {
                Analytics.CustomEvent("ToolsUsed", new System.Collections.Generic.Dictionary<string, object>
                            { { "Level " + CurrentLevelPlaying + " Challenge Mode", "Tool4" } });
                ToolsUsed = true;
            }
            if (ToolsUsed == false)
            {
                Analytics.CustomEvent("ToolsUsed", new System.Collections.Generic.Dictionary<string, object>
                            { { "Level " + CurrentLevelPlaying + " Challenge Mode", "None" } });
            }
        }
    }
}
