using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class HUDManager : MonoBehaviour
{
	/// <summary>
	/// Static fields keep their values across scene loads, so Start resets GameTime, SCORE, InPause
	/// and the tool timers every time.
	/// </summary>
	public static float GameTime;               //Time Left
	public TextMesh Tempo;                      //Time Left HUD
	public TextMesh Tempo2;                      //Time Left HUD

	public static int SCORE;                      //Score
	public TextMesh Score;						//Score HUD

	public TextMesh Level;						//level HUD

	public Sprite SSoundOn;						//Sound ON Image
	public Sprite SSoundOff;					//Sound OFF Image
	public GameObject Sound;					//Sound Button
	public static int SoundOn;					//Is Sound ON? yes/no

	public Sprite PauseButton;					//Pause Button
	public Sprite PlayButton;					//Play Button
	public GameObject PausePlay;				//Pause Button
	public static bool InPause;					//Pause?
	public GameObject PauseMenu;					//Pause Menu prefab
	public GameObject Back;						//Success Menu bac
	public GameObject QuitPopup;

	public TextMesh Tool1;                      //Text Amount Tool1 HUD
	public TextMesh Tool2;                      //Text Amount Tool2 HUD
	public TextMesh Tool3;                      //Text Amount Tool3 HUD
	public TextMesh Tool4;                      //Text Amount Tool4 HUD
	public TextMesh Tool1Timer;					//Text Timer Tool Active 1
	public TextMesh Tool2Timer;					//Text Timer Tool Active 2
	public TextMesh Tool3Timer;					//Text Timer Tool Active 3
	public TextMesh Tool4Timer;					//Text Timer Tool Active 4
	/// <summary>
	/// Tool2Amout is a float, while the other three tool amounts are ints. Its text is formatted
	/// with one decimal.
	/// </summary>
	public static int Tool1Amout;                      //Amount Tool1 HUD
	public static float Tool2Amout;                      //Amount Tool2 HUD
	public static int Tool3Amout;                      //Amount Tool3 HUD
	public static int Tool4Amout;                      //Amount Tool4 HUD
	public static float Tool1Active;                      //Tool1 active time
	public static float Tool2Active;                      //Tool2 active time
	public static float Tool3Active;                      //Tool3 active time
	public static float Tool4Active;                      //Tool4 active time
	public SpriteRenderer Tool1Image;
	public SpriteRenderer Tool2Image;
	public SpriteRenderer Tool3Image;
	public SpriteRenderer Tool4Image;
	public GameObject Tool1Locket;
	public GameObject Tool2Locket;
	public GameObject Tool3Locket;
	public GameObject Tool4Locket;
	public GameObject GemAndCrystalHUDSUnlock;

	public TextMesh TotalBananasText;					//BAnanas Text
	public TextMesh TotalBananasText2;					//BAnanas Text
	public TextMesh TotalGemsText;					//Gems Text
	public TextMesh TotalCrystalsText;					//Crystals Text

	public SpriteRenderer HammerExhaustionHUD;          //Hammer Exhaustion Level
	public TextMesh ExhaustionTimerText;                //Exhaustion timer text
	public TextMesh ExhaustionTimerText2;                //Exhaustion timer text
	public GameObject ExhaustionButton;                     //Exhaustion timer button
	public float TimeToRecover;

	private int HammerAmount;							//Hammer Exhaustion Level
	private int HammerAmount2;							//Hammer Exhaustion Level

	public GameObject BazarButton;                      //Bazar Buton on level select menu

	public GameObject OverMenu;						//Success or Game Over Menu Prefab
	public static int CurrentLevelToPass;

	public TextMesh Tool1Description;
	public TextMesh Tool1Descriptionn;
	public GameObject Tool1BananaIcon;
	public TextMesh Tool2Description;
	public TextMesh Tool2Descriptionn;
	public GameObject Tool2BananaIcon;
	public TextMesh Tool3Description;
	public TextMesh Tool3Descriptionn;
	public GameObject Tool3BananaIcon;
	public TextMesh Tool4Description;
	public TextMesh Tool4Descriptionn;
	public GameObject Tool4BananaIcon;

	public GameObject BUYTool1Locket;
	public GameObject BUYTool2Locket;
	public GameObject BUYTool3Locket;
	public GameObject BUYTool4Locket;

	public GameObject LifetimeHammerButton;

	public GameObject HammerExhaustion;
	/// <summary>
	/// Makes the fast-music switch happen once per scene load. Start sets it back to false.
	/// </summary>
	bool fewtime;
	// Use this for initialization
	void Start()
	{
		Resources.UnloadUnusedAssets();

		SoundOn = PlayerPrefs.GetInt("SoundOn", 1);                                 //Define o som inicial
		if (SoundOn == 0)                                                           //Som esta desligado?
		{
			AudioListener.pause = true;                                              //Pausa automaticamente a musica
			Sound.SetActive(false);                                                 //Som ta off?
		}
		fewtime = false;

		if (PlayerPrefs.GetInt("RemoveAdsAndHammerBroken", 0) == 1)
		{
			if (SceneManager.GetActiveScene().name == "Bazar")
			{
				LifetimeHammerButton.SetActive(false);
			}
			if (SceneManager.GetActiveScene().name == "Bazar" || SceneManager.GetActiveScene().name == "Level Menu")
			{
				HammerExhaustion.SetActive(false);
			}
		}

		// With no stored CurrentLevelToPass, the Bazar scene restarts only the menu music and
		// removes the HUD.
		if (PlayerPrefs.GetInt("CurrentLevelToPass", 0) == 0) //First run, Play start music/ends whacka music
		{
			if (SceneManager.GetActiveScene().name == "Bazar")
			{

				AudioSource[] aud = gameObject.GetComponents<AudioSource>();

				foreach (AudioSource i in aud)
				{
					i.Stop();
				}
				GetComponent<AudioSource>().clip = Resources.Load("BgLevelMenu") as AudioClip;
				GetComponent<AudioSource>().volume = 1f;
				GetComponent<AudioSource>().Play();                             //Inicia a musica de fundo
				// Both objects are destroyed before this component disables itself, so Update
				// never runs in this case.
				Destroy(GameObject.Find("HUDS"));
				Destroy(GameObject.Find("RestoreInApps"));
				// Disabling the component also triggers OnDisable, which stamps the recovery time,
				// so the time away is measured first.
				HammerExhaust();
				enabled = false;
			}
		}


		if (LevelManager.CurrentLevelPlaying < 1) 								//Is first run? Plays the start music
		{
			if (SceneManager.GetActiveScene().name == "Whack The Mole")
			{
				GetComponent<AudioSource>().clip = Resources.Load("BgWhackMole") as AudioClip;
				GetComponent<AudioSource>().Play();                             //Inicia a musica de fundo
				// Before the first level, the pause button and score panel are hidden.
				PausePlay.SetActive(false);						//Pause Button / Play Button
				Score.gameObject.transform.parent.gameObject.SetActive(false);	//Still visible text message
			}
		}

		if (PlayerPrefs.GetInt("BlackSmithTutorial", 0) == 0)				//Blacksmith tutorial not finished, no action
		{
			if (SceneManager.GetActiveScene().name == "Level Menu")
			{
				// The Bazar button stays hidden on the level menu until the BlackSmithTutorial
				// flag is set.
				BazarButton.SetActive(false);
			}
		}







		CurrentLevelToPass = PlayerPrefs.GetInt("CurrentLevelToPass", 0);	//Current unlocked levels
																			//Specific stuff for gem level 14 and crystal level 26 (starting score)
		SCORE = 0;
		// Gem-mode levels 14 and 26 start with a preset score instead of 0.
		if (LevelManager.CurrentLevelPlaying == 14 && LevelManager.InGemorCrystalMode == 2)
		{
			SCORE = 48000;
		}
		if (LevelManager.CurrentLevelPlaying == 26 && LevelManager.InGemorCrystalMode == 2)
		{
			SCORE = 34600;
		}

		InPause = false;
		// The timer text is off until MiniContagem turns it on, so Update does not redraw it
		// early.
		MiniContagem.TempoApareceGO = false;//Tempo desaparece pois nao contador de tempo não esta ativo
		GameEngine.Novos = 0;
		GameEngine.Nratos = 0;
		if (SceneManager.GetActiveScene().name == "Whack The Mole")
		{

			//Defines the time, according to the level (Values overriden for Gem and Crystal mode)
			if (LevelManager.CurrentLevelPlaying == 1)
			{
				GameTime = 20;
			}

			else if (LevelManager.CurrentLevelPlaying == 2)
			{
				GameTime = 40;
			}
			else if (LevelManager.CurrentLevelPlaying == 3)
			{
				GameTime = 30;
			}

			else if (LevelManager.CurrentLevelPlaying == 4)
			{
				GameTime = 46;
			}

			else if (LevelManager.CurrentLevelPlaying == 5)
			{
				GameTime = 60;
			}

			else if (LevelManager.CurrentLevelPlaying == 6)
			{
				GameTime = 20;
			}

			else if (LevelManager.CurrentLevelPlaying == 7)
			{
				GameTime = 60;
			}

			else if (LevelManager.CurrentLevelPlaying == 8)
			{
				GameTime = 60;
			}

			else if (LevelManager.CurrentLevelPlaying == 9)
			{
				GameTime = 120;
			}

			else if (LevelManager.CurrentLevelPlaying == 10)
			{
				GameTime = 90;
			}

			else if (LevelManager.CurrentLevelPlaying == 11)
			{
				GameTime = 40;
			}

			else if (LevelManager.CurrentLevelPlaying == 12)
			{
				GameTime = 30;
			}

			else if (LevelManager.CurrentLevelPlaying == 13)
			{
				GameTime = 120;
			}

			else if (LevelManager.CurrentLevelPlaying == 14)
			{
				GameTime = 90;
			}

			else if (LevelManager.CurrentLevelPlaying == 15)
			{
				GameTime = 20;
			}

			else if (LevelManager.CurrentLevelPlaying == 16)
			{
				GameTime = 40;
			}

			else if (LevelManager.CurrentLevelPlaying == 17)
			{
				GameTime = 30;
			}

			else if (LevelManager.CurrentLevelPlaying == 18)
			{
				GameTime = 60;
			}

			else if (LevelManager.CurrentLevelPlaying == 19)
			{
				GameTime = 60;
			}

			else if (LevelManager.CurrentLevelPlaying == 20)
			{
				GameTime = 90;
			}

			else if (LevelManager.CurrentLevelPlaying == 21)
			{
				GameTime = 120;
			}

			else if (LevelManager.CurrentLevelPlaying == 22)
			{
				GameTime = 60;
			}

			else if (LevelManager.CurrentLevelPlaying == 23)
			{
				GameTime = 60;
			}

			else if (LevelManager.CurrentLevelPlaying == 24)
			{
				GameTime = 90;
			}

			else if (LevelManager.CurrentLevelPlaying == 25)
			{
				GameTime = 90;
			}

			else if (LevelManager.CurrentLevelPlaying == 26)
			{
				GameTime = 40;
			}

			else if (LevelManager.CurrentLevelPlaying == 27)
			{
				GameTime = 40;
			}

			else if (LevelManager.CurrentLevelPlaying == 28)
			{
				GameTime = 30;
			}

			else if (LevelManager.CurrentLevelPlaying == 29)
			{
				GameTime = 90;
			}

			else if (LevelManager.CurrentLevelPlaying == 30)
			{
				GameTime = 20;
			}

			//Gem or Crystal mode time halven
			if (LevelManager.InGemorCrystalMode == 1)
			{
				// Gem or crystal mode 1 halves the table value, e.g. level 10 goes from 90 to 45
				// seconds.
				GameTime /= 2;
			}

			//Specific stuff for gem level 9 and crystal level 25 (different gametime)
			if (LevelManager.InGemorCrystalMode == 2 && LevelManager.CurrentLevelPlaying == 9)
			{
				GameTime = 90;
			}
			if (LevelManager.InGemorCrystalMode == 2 && LevelManager.CurrentLevelPlaying == 25)
			{
				GameTime = 120;
			}


			// Splits whole seconds into mm:ss, e.g. 90 gives "01:30" and 20 gives "00:20".
			// Fractions are dropped.
			string minutes = (Mathf.Floor((int)GameTime / 60)).ToString("00");
			string seconds = ((int)GameTime % 60).ToString("00");
			Tempo.text = minutes + ":" + seconds;
			Tempo2.text = minutes + ":" + seconds;
		}

		Tool1Active = 0;
		Tool2Active = 0;
		Tool3Active = 0;
		Tool4Active = 0;







		// Tool stock is loaded from prefs first. The mode-2 overrides below must come after this
		// call, or it would overwrite them.
		DoToolsStuff();	//Check for tools

		//Specific stuff for gem level 13 and crystal level 25 (as to begin with extra jokers and spears)
		if (LevelManager.CurrentLevelPlaying == 13 && LevelManager.InGemorCrystalMode == 2)
		{
			Tool1.text = "3";
			Tool1Amout = 3;
		}

		else if (LevelManager.CurrentLevelPlaying == 25 && LevelManager.InGemorCrystalMode == 2)
		{
			Tool1.text = "3";
			Tool1Amout = 3;
			// Written as "3.0" to match the one-decimal format used for Tool2 elsewhere.
			Tool2.text = "3.0";
			Tool2Amout = 3;
		}








		if (SceneManager.GetActiveScene().name != "Whack The Mole") 	//NOT on level update
		{
			// Gem and crystal totals stay hidden until more than five levels are unlocked, so a
			// stored value of 5 still hides them.
			if (PlayerPrefs.GetInt("CurrentLevelToPass", 0) <= 5)		//Hide Gems and Crystals Texts until 5th level
			{
				GemAndCrystalHUDSUnlock.SetActive(false);
			}
			TotalBananasText.text = PlayerPrefs.GetInt("TotalBananas", 0).ToString();		//Shows banana text
			TotalBananasText2.text = PlayerPrefs.GetInt("TotalBananas", 0).ToString();		//(Both, above and below)
			TotalGemsText.text = PlayerPrefs.GetInt("TotalGems", 0).ToString();				//Shows gem text
			TotalCrystalsText.text = PlayerPrefs.GetInt("TotalCrystals", 0).ToString();		//Shows crystal text
			// HammerExhaust must run before MarkThisDay. It measures the gap since the stored
			// timestamp, and MarkThisDay then overwrites that timestamp with the current time.
			HammerExhaust();							//Updates hammer exhaustion meter
			// Stamps the current time so the next HammerExhaust measures its gap from this scene
			// load.
			MarkThisDay();								//Again, updates hammer exhaustion meter (more robust)
		}
		else										//On level update
		{
			Level.text = LevelManager.CurrentLevelPlaying.ToString();		//Shows current level up there
			Tool1Timer.text = ""; Tool2Timer.text = ""; Tool3Timer.text = ""; Tool4Timer.text = "";		//Hides tools timers







		}
	}

	// Update is called once per frame
	void Update()
	{
		// The countdown runs only after the tutorial is finished, and never in other scenes.
		if (SceneManager.GetActiveScene().name == "Whack The Mole" && Tutorials.TutorialFinished && LevelManager.CurrentLevelPlaying!=0.5f)	//Only when on level
		{






			if (!InPause)													//Not on pause
			{
				if (!GameEngine.GameOver && !MiniContagem.ContagemMole)		//Not on game over or start contagem
				{
					// This check sits inside the GameOver test, and ITSGAMEOVER sets GameOver, so
					// the game-over steps run once.
					if (GameTime <= 0)										//time up, game over
					{
						// Clamped to 0 so the timer text never shows a negative time.
						GameTime = 0;                                       //Time is out

						if (LevelManager.CurrentLevelPlaying == 15)
						{
							// On level 15 the boss is put to sleep before game over, so it stops
							// reacting to the mallet.
							GameObject.Find("GameEngine").GetComponent<GameEngine>().TheBoss.GetComponent<Animator>().Play("Sleeping");	//Sleeps boss  (if not, it reacts to the mallet: bad)
							GameObject.Find("GameEngine").GetComponent<GameEngine>().TheBoss.transform.FindChild("ZZZ").gameObject.SetActive(true);	//With the zzz

						}

						ITSGAMEOVER();
					}
					else                                                    //If updates the time
					{

						GameTime -= Time.deltaTime;                         //Decreases the time
						// Switches to fast music at 12.5 seconds left. Levels 15 and 30 are
						// excluded, and mode 1 already starts with the fast track from
						// EndContagem.
						if (GameTime <= 12.5f && !fewtime && LevelManager.CurrentLevelPlaying != 15 && LevelManager.CurrentLevelPlaying != 30 && LevelManager.InGemorCrystalMode != 1)   //Excessions: level 15 and 30(where boss sleeps), for some reason it screws it up. Gem mode, the music is fast for the entire level

						{
							GetComponent<AudioSource>().clip = Resources.Load("BgWhackMoleFast") as AudioClip;
							GetComponent<AudioSource>().Play();									//Fast version of the regular whacka music
							fewtime = true;															//So this is the only time this runs
						}

					}
					if (Tool1Active > 0)													//Contador de tempo no tool1, que é o unico que so fica ativo por um tempo
					{
						// Shows only the seconds of the tool timer, e.g. 75 gives "15". Values of
						// a minute or more wrap.
						string seconds1 = (Mathf.Floor((int)Tool1Active % 60)).ToString("00");              //Mprime o tempo
						Tool1Timer.text = "00:" + seconds1;													//E imprime na box de texto do tool
					}

				}
				// The score and timer labels refresh even during the countdown and after game
				// over, but not during pause.
				Score.text = SCORE.ToString();                  //show score

				if (MiniContagem.TempoApareceGO)										//Se o texto de tempo esta ativo
				{
					string minutes = (Mathf.Floor((int)GameTime / 60)).ToString("00");
					string seconds = ((int)GameTime % 60).ToString("00");
					Tempo.text = minutes + ":" + seconds;
					Tempo2.text = minutes + ":" + seconds;                                //Mostra no texto de tempo restante
				}
			}


		}
		else if (SceneManager.GetActiveScene().name != "Whack The Mole") //Not on level
		{
			if (HammerAmount == 0)																//Se a barra tiver zerada
			{
				// Counts down only while HammerAmount is 0. HammerAmount is set by HammerExhaust
				// or ResetHammerEx, so the meter waits until one of them has run.
				TimeToRecover -= Time.deltaTime;                                                    //Decreases the time to the next hammers refresh
				if (TimeToRecover <= 0)                                                             //If  time up
				{
					// Called once the countdown passes zero. ResetHammerEx sets HammerAmount to
					// 1000, which stops this branch on later frames.
					ResetHammerEx();                                                                //Reset hammer
				}
				else                                                                                //Else, keep updating the bar
				{
					// Saved every frame so a restart or resume can pick up the countdown from
					// HammerExhaust.
					PlayerPrefs.SetFloat("HammerRecover", TimeToRecover);						//Store in pref incase of closing
					ExhaustionTimerText.text = Mathf.Floor((int)(TimeToRecover / 60)).ToString("00") + ":" + Mathf.Floor((int)(TimeToRecover % 60)).ToString("00");  //Timer for next hammer
					ExhaustionTimerText2.text = Mathf.Floor((int)(TimeToRecover / 60)).ToString("00") + ":" + Mathf.Floor((int)(TimeToRecover % 60)).ToString("00");  //Timer for next hammer
					// Same mapping as in HammerExhaust, read back from the value just stored, e.g.
					// 450 s left gives 12 and a bar of 38.
					HammerAmount2 = (int)(PlayerPrefs.GetFloat("HammerRecover", 1800) * 50) / 1800;               //Calculates the amount of hammers to be displayed
					HammerExhaustionHUD.transform.localScale = new Vector3(4, 50 - HammerAmount2, 1);					//Update bar meter
				}
			}


		}
	}

	public void ResetHammerEx()														//Resets hammers
	{
		// HammerAmount holds 1000 here, but HammerExhaust stores the bar height (0 to 50) in it.
		// Only its being zero or not is checked in Update.
		HammerAmount = 1000;															//All hammers avaiable
		PlayerPrefs.SetInt("HammerEx", 1000);
		PlayerPrefs.SetFloat("HammerRecover", 0);									//Resets this variable
		HammerExhaustionHUD.transform.localScale = new Vector3(4, 50, 1);					//updates bar
		HammerExhaustionHUD.color = new Color32(250, 200, 25, 255);							//turns back to golden color (sort for show bar)
		ExhaustionButton.SetActive(false);												//Hides timer for next hammers
		ExhaustionTimerText.text = "";														//Hides timer text
		ExhaustionTimerText2.text = "";														//Hides timer text
		if (SceneManager.GetActiveScene().name == "Bazar")									//If on blacksmith
		{
			// A Scening value of 2 on the HUDS object's oClick component selects the ad-based
			// heal; any other value is logged as a time heal.
			if (GameObject.Find("HUDS").GetComponent<oClick>().Scening == 2)				//If hammers were repaired with adMob (not advanced blacksmith)
			{
				// The flag is cleared on every heal path, so a later no-internet message can show
				// again.
				PlayerPrefs.SetInt("PlayerSawNoNetMessage", 0);								//Now if the player sees the no internet message (false positive)		//If so, show that "No internet message" 
				Analytics.CustomEvent("Hammer Heal", new Dictionary<string, object>
							{
                          {"Method", "Click Heal"}                                        //Analytics for heal with adMob
							});
				// The ad shows only when the remove-ads purchase flag is 0.
				if (PlayerPrefs.GetInt("RemoveAdsAndHammerBroken", 0) == 0)					//If didnt buy remove adds
				{
					AddMoby.ShowAdMob();													//Show adMob commercials
				}

			}
			else                                                                            //Fixed with blacksmith upgrade
			{
				PlayerPrefs.SetInt("PlayerSawNoNetMessage", 0);								//Now if the player sees the no internet message (false positive)		//If so, show that "No internet message" 
				Analytics.CustomEvent("Hammer Heal", new Dictionary<string, object>
							{
                          {"Method", "Time Heal"}                                           //Analytics
							});
			}
		}
		else																				//Regular time based repair mechanism
		{
			PlayerPrefs.SetInt("PlayerSawNoNetMessage", 0);									//Now if the player sees the no internet message (false positive)		//If so, show that "No internet message" 
			Analytics.CustomEvent("Hammer Heal", new Dictionary<string, object>
							{
                          {"Method", "Time Heal"}										//Analytics
			});
		}


	}

	/// <summary>
	/// Stamps the time whenever this component is disabled, including on scene changes, so
	/// HammerExhaust can measure the time away.
	/// </summary>
	void OnDisable()                                                    //When the game is closed through TTS (Top to bottom for hammers)
	{
		MarkThisDay();                                                  //Recalculates time (If closed with menu, its zero. If closed with game over its another number)
	}

	/// <summary>
	/// Going to background stamps the time, and returning reads it back. Inside a level the meter
	/// is not refreshed on return, because Update does not run the hammer code there.
	/// </summary>
	void OnApplicationPause(bool pauseStatus)                           //When the game is paused/unpaused
	{
		if (pauseStatus)                                                //Paused
		{
			MarkThisDay();                                              //Recalculates
		}
		else                                                            //Unpaused
		{
			if (SceneManager.GetActiveScene().name != "Whack The Mole") // Not in game
			{
				HammerExhaust();                                        //Recalculates
			}
		}
	}

	void OnApplicationQuit()                                            //Whem the game is shutdown straigh forward
	{
		MarkThisDay();                                                  //Bye bye
	}

	void MarkThisDay()                                                  //Save the date and time of recording for hammer exhaustion
	{
		// Each part is taken from one reading of the clock and stored as six PlayerPrefs ints.
		// HammerExhaust rebuilds the date from exactly these keys.
		System.DateTime now = System.DateTime.Now;
		int recovercurrentday = now.Day;                //Day
		int recovercurrentmonth = now.Month;            //Month
		int recovercurrentyear = now.Year;              //Year
		int recovercurrenthour = now.Hour;              //Hour
		int recovercurrentminute = now.Minute;          //Minute
		int recovercurrentsecond = now.Second;          //Second
		PlayerPrefs.SetInt("RecoverDay", recovercurrentday);            //Stores day on pref
		PlayerPrefs.SetInt("RecoverMonth", recovercurrentmonth);        //Stores month on pref
		PlayerPrefs.SetInt("RecoverYear", recovercurrentyear);          //Stores year on pref
		PlayerPrefs.SetInt("RecoverHour", recovercurrenthour);          //Stores hour on pref
		PlayerPrefs.SetInt("RecoverMinutes", recovercurrentminute);     //Stores minute on pref
		PlayerPrefs.SetInt("RecoverSeconds", recovercurrentsecond);     //Stores second on pref
	}
	void HammerExhaust()                                                //Hammer Exhaustion
	{
		int recovercurrentday;                                          //Var to store recalled day
		int recovercurrentmonth;                                        //Var to store recalled month
		int recovercurrentyear;                                         //Var to store recalled year

		int recovercurrenthour;                                         //Var to store recalled hour
		int recovercurrentminute;                                       //Var to store recalled minute
		int recovercurrentsecond;                                       //Var to store recalled second

		recovercurrentday = PlayerPrefs.GetInt("RecoverDay", 1);        //Now recalls day
		recovercurrentmonth = PlayerPrefs.GetInt("RecoverMonth", 1);    //Now recalls month
		// Without a saved timestamp the date falls back to 1 January 2000 at midnight, so the gap
		// is large enough to reset the hammers at once.
		recovercurrentyear = PlayerPrefs.GetInt("RecoverYear", 2000);   //Now recalls year

		recovercurrenthour = PlayerPrefs.GetInt("RecoverHour", 0);      //Now recalls hour
		recovercurrentminute = PlayerPrefs.GetInt("RecoverMinutes", 0); //Now recalls minute
		recovercurrentsecond = PlayerPrefs.GetInt("RecoverSeconds", 0); //Now recalls second


		if (PlayerPrefs.GetInt("HammerEx", 1000) > 0)                   //Hammer quantity > 0
		{
			// Maps the stored stock of 1 to 1000 onto a bar height of 1 to 50, e.g. 1000 gives 50
			// and 500 gives 25. A stock below 20 keeps a height of 1, so the empty-bar branch below
			// runs only for a worn-out hammer.
			HammerAmount = Mathf.Max(1, PlayerPrefs.GetInt("HammerEx", 1000) * 50 / 1000);            //Calculates the height of the bar
			HammerExhaustionHUD.transform.localScale = new Vector3(4, HammerAmount, 1); //Bar height update
			HammerExhaustionHUD.color = new Color32(250, 200, 25, 255);                 //Bar color continues the golden one
		}
		else                                                                            //Hammer = 0
		{
			// Maps the remaining rest time of 0 to 1800 seconds onto 0 to 50, e.g. 900 s gives 25
			// and a bar of 50 - 25 = 25. With no stored value, 1800 gives 50 and the bar is 0.
			HammerAmount2 = (int)(PlayerPrefs.GetFloat("HammerRecover", 1800) * 50) / 1800;               //Calculates the amount of hammers left		(if game is closed when timer is magenta)
			HammerExhaustionHUD.transform.localScale = new Vector3(4, 50 - HammerAmount2, 1);					//Update the bar

			HammerExhaustionHUD.color = new Color32(100, 25, 250, 255);								//And the color
		}


		if (HammerAmount == 0)                                              //If the bar is empty
		{
			// With no stored value the rest period starts at 1800 seconds.
			TimeToRecover = PlayerPrefs.GetFloat("HammerRecover", 1800);    //Recovers time left
			System.DateTime recover = new System.DateTime(recovercurrentyear, recovercurrentmonth, recovercurrentday, recovercurrenthour, recovercurrentminute, recovercurrentsecond);     //Creates a date of the last recording
			System.DateTime now = System.DateTime.Now;
			System.DateTime current = new System.DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);       //Creates a date of the current time
			// Both dates come from local time, so changing the device clock changes this gap.
			System.TimeSpan diference = (current - recover);                                                                                         //Calculates difference between time this extension was opened from the last one
			// TimeToRecover is truncated to whole seconds before the compare, so 59.9 s left
			// counts as 59.
			if ((float)diference.TotalSeconds >= Mathf.Floor((int)TimeToRecover))                           //If it's time to the first hammer to be recovered
			{
				ResetHammerEx();                                                                            //Reset hammers
			}
			else                                                                                            //If not, show next hammers recovery time
			{
				// Only the minutes and seconds parts of the gap are subtracted. This branch runs
				// only while the total gap is below TimeToRecover. Example: a gap of 10:30 with
				// 1800 s left leaves 1170 s, shown as 19:30.
				TimeToRecover -= diference.Minutes * 60 + diference.Seconds;                       //Calculates time left for first hammer from last openning and now
				// Both labels show the same mm:ss text, e.g. 1170 s gives "19:30".
				ExhaustionTimerText.text = Mathf.Floor((int)(TimeToRecover / 60)).ToString("00") + ":" + Mathf.Floor((int)(TimeToRecover % 60)).ToString("00");   //Timer for remaining time for first full hammer (but shows only if less than 30 min)
				ExhaustionTimerText2.text = Mathf.Floor((int)(TimeToRecover / 60)).ToString("00") + ":" + Mathf.Floor((int)(TimeToRecover % 60)).ToString("00");
				ExhaustionButton.SetActive(true);																							//Makes it visible
			}
		}
		else                                                                                    //if there are hammers to begin with
		{
			ExhaustionTimerText.text = "" ;                                                             //Its blank
			ExhaustionTimerText2.text = "" ;                                                             //Its blank
		}

	} //Hammer Exhaustion

	public void DoToolsStuff()																				//Defines where tools icons disappear
	{
		// ToolsDiscovered from 0 to 4 selects how many slots show. Any other value leaves the HUD
		// as it is in the scene.
		if (PlayerPrefs.GetInt("ToolsDiscovered", 0) == 4)													//All tools discovered
		{
			Tool1.text = PlayerPrefs.GetInt("Tool1", 0).ToString();											//Sets the amount of tools on the hud texts
			Tool1Amout = PlayerPrefs.GetInt("Tool1", 0);
			// "F1" keeps one decimal, e.g. 1.5 gives "1.5".
			Tool2.text = PlayerPrefs.GetFloat("Tool2", 0).ToString("F1");
			Tool2Amout = PlayerPrefs.GetFloat("Tool2", 0);
			Tool3.text = PlayerPrefs.GetInt("Tool3", 0).ToString();
			Tool3Amout = PlayerPrefs.GetInt("Tool3", 0);
			Tool4.text = PlayerPrefs.GetInt("Tool4", 0).ToString();
			Tool4Amout = PlayerPrefs.GetInt("Tool4", 0);


			if (SceneManager.GetActiveScene().name == "Bazar")												//Blacksmith
			{
				// A stored level of 2 counts as maxed. The label text and the banana icon change
				// only in the Bazar scene.
				if (PlayerPrefs.GetInt("Tool1", 0) == 2)													//If tools maxed out
				{
                   
					Tool1Description.text = "Max";                                                         //Shows max message
					Tool1Description.transform.localPosition = new Vector3(0f, -1.3f, -0.2f);              //Changes position
					Tool1Descriptionn.text = "Max";                                                         //Shows max message
					// The second label sits 0.001 further back than the first, so the two overlap
					// as a layered pair.
					Tool1Descriptionn.transform.localPosition = new Vector3(0f, -1.3f, -0.201f);              //Changes position
					Tool1BananaIcon.SetActive(false);														//Hides banana icon
				}
				// An exact float compare with 2; only a stored 2.0 shows Max.
				if (PlayerPrefs.GetFloat("Tool2", 0) == 2) //si tool2 = 2, mostrar maximo
				{
					Tool2Description.text = "Max";
					Tool2Description.transform.localPosition = new Vector3(0f, -1.3f, -0.2f);
					Tool2Descriptionn.text = "Max";
					Tool2Descriptionn.transform.localPosition = new Vector3(0f, -1.3f, -0.201f);
					Tool2BananaIcon.SetActive(false);
				}
				if (PlayerPrefs.GetInt("Tool3", 0) == 2) //si tool3 = 2, mostrar maximo
				{
					Tool3Description.text = "Max";
					Tool3Description.transform.localPosition = new Vector3(0f, -1.3f, -0.2f);
					Tool3Descriptionn.text = "Max";
					Tool3Descriptionn.transform.localPosition = new Vector3(0f, -1.3f, -0.201f);
					Tool3BananaIcon.SetActive(false);
				}
				if (PlayerPrefs.GetInt("Tool4", 0) == 2) //si tool4 = 2, mostrar maximo
				{
					Tool4Description.text = "Max";
					Tool4Description.transform.localPosition = new Vector3(0f, -1.3f, -0.2f);
					Tool4Descriptionn.text = "Max";
					Tool4Descriptionn.transform.localPosition = new Vector3(0f, -1.3f, -0.201f);
					Tool4BananaIcon.SetActive(false);
				}


			}

		}

		else if (PlayerPrefs.GetInt("ToolsDiscovered", 0) == 3)                                               //Only 3 tools discovered	(Same thing as above)
		{
			Tool1.text = PlayerPrefs.GetInt("Tool1", 0).ToString();
			Tool1Amout = PlayerPrefs.GetInt("Tool1", 0);
			Tool2.text = PlayerPrefs.GetFloat("Tool2", 0).ToString("F1");
			Tool2Amout = PlayerPrefs.GetFloat("Tool2", 0);
			Tool3.text = PlayerPrefs.GetInt("Tool3", 0).ToString();
			Tool3Amout = PlayerPrefs.GetInt("Tool3", 0);

			// Hides the whole tool slot, two parents up from the text, and shows the lock in its
			// place.
			Tool4.transform.parent.parent.gameObject.SetActive(false);
			Tool4Locket.SetActive(true);

			if (SceneManager.GetActiveScene().name == "Bazar")
			{
				if (PlayerPrefs.GetInt("Tool1", 0) == 2)
				{

					Tool1Description.text = "Max";
					Tool1Description.transform.localPosition = new Vector3(0f, -1.3f, -0.2f);
					Tool1Descriptionn.text = "Max";
					Tool1Descriptionn.transform.localPosition = new Vector3(0f, -1.3f, -0.201f);
					Tool1BananaIcon.SetActive(false);
				}
				if (PlayerPrefs.GetFloat("Tool2", 0) == 2) //si tool2 = 2, mostrar maximo
				{
					Tool2Description.text = "Max";
					Tool2Description.transform.localPosition = new Vector3(0f, -1.3f, -0.2f);
					Tool2Descriptionn.text = "Max";
					Tool2Descriptionn.transform.localPosition = new Vector3(0f, -1.3f, -0.201f);
					Tool2BananaIcon.SetActive(false);
				}
				if (PlayerPrefs.GetInt("Tool3", 0) == 2) //si tool3 = 2, mostrar maximo
				{
					Tool3Description.text = "Max";
					Tool3Description.transform.localPosition = new Vector3(0f, -1.3f, -0.2f);
					Tool3Descriptionn.text = "Max";
					Tool3Descriptionn.transform.localPosition = new Vector3(0f, -1.3f, -0.201f);
					Tool3BananaIcon.SetActive(false);
				}

				// In the shop, an undiscovered tool loses its price group and shows the buy lock
				// instead.
				Tool4BananaIcon.transform.parent.gameObject.SetActive(false);
				BUYTool4Locket.SetActive(true);

			}

		}

		else if (PlayerPrefs.GetInt("ToolsDiscovered", 0) == 2)                                               //Only 2 tools discovered	(Same thing as above)
		{
			Tool1.text = PlayerPrefs.GetInt("Tool1", 0).ToString();
			Tool1Amout = PlayerPrefs.GetInt("Tool1", 0);
			Tool2.text = PlayerPrefs.GetFloat("Tool2", 0).ToString("F1");
			Tool2Amout = PlayerPrefs.GetFloat("Tool2", 0);

			Tool3.transform.parent.parent.gameObject.SetActive(false);
			Tool4.transform.parent.parent.gameObject.SetActive(false);
			Tool3Locket.SetActive(true);
			Tool4Locket.SetActive(true);

			if (SceneManager.GetActiveScene().name == "Bazar")
			{
				if (PlayerPrefs.GetInt("Tool1", 0) == 2)
				{

					Tool1Description.text = "Max";
					Tool1Description.transform.localPosition = new Vector3(0f, -1.3f, -0.2f);
					Tool1Descriptionn.text = "Max";
					Tool1Descriptionn.transform.localPosition = new Vector3(0f, -1.3f, -0.201f);
					Tool1BananaIcon.SetActive(false);
				}
				if (PlayerPrefs.GetFloat("Tool2", 0) == 2) //si tool2 = 2, mostrar maximo
				{
					Tool2Description.text = "Max";
					Tool2Description.transform.localPosition = new Vector3(0f, -1.3f, -0.2f);
					Tool2Descriptionn.text = "Max";
					Tool2Descriptionn.transform.localPosition = new Vector3(0f, -1.3f, -0.201f);
					Tool2BananaIcon.SetActive(false);
				}

				Tool3BananaIcon.transform.parent.gameObject.SetActive(false);
				Tool4BananaIcon.transform.parent.gameObject.SetActive(false);
				BUYTool3Locket.SetActive(true);
				BUYTool4Locket.SetActive(true);
			}

		}

		else if (PlayerPrefs.GetInt("ToolsDiscovered", 0) == 1)                                               //Only 1 tool discovered	(Same thing as above)
		{
			Tool1.text = PlayerPrefs.GetInt("Tool1", 0).ToString();
			Tool1Amout = PlayerPrefs.GetInt("Tool1", 0);

			Tool2.transform.parent.parent.gameObject.SetActive(false);
			Tool3.transform.parent.parent.gameObject.SetActive(false);
			Tool4.transform.parent.parent.gameObject.SetActive(false);
			Tool2Locket.SetActive(true);
			Tool3Locket.SetActive(true);
			Tool4Locket.SetActive(true);

			if (SceneManager.GetActiveScene().name == "Bazar")
			{
				if (PlayerPrefs.GetInt("Tool1", 0) == 2)
				{

					Tool1Description.text = "Max";
					Tool1Description.transform.localPosition = new Vector3(0f, -1.3f, -0.2f);
					Tool1Descriptionn.text = "Max";
					Tool1Descriptionn.transform.localPosition = new Vector3(0f, -1.3f, -0.201f);
					Tool1BananaIcon.SetActive(false);
				}

				Tool2BananaIcon.transform.parent.gameObject.SetActive(false);
				Tool3BananaIcon.transform.parent.gameObject.SetActive(false);
				Tool4BananaIcon.transform.parent.gameObject.SetActive(false);
				BUYTool2Locket.SetActive(true);
				BUYTool3Locket.SetActive(true);
				BUYTool4Locket.SetActive(true);
			}

		}
		else if (PlayerPrefs.GetInt("ToolsDiscovered", 0) == 0)                                               //No tools discovered	(Same thing as above)
		{
			Tool1.transform.parent.parent.gameObject.SetActive(false);
			Tool2.transform.parent.parent.gameObject.SetActive(false);
			Tool3.transform.parent.parent.gameObject.SetActive(false);
			Tool4.transform.parent.parent.gameObject.SetActive(false);

			if (SceneManager.GetActiveScene().name == "Bazar")
			{
				Tool1BananaIcon.transform.parent.gameObject.SetActive(false);
				Tool2BananaIcon.transform.parent.gameObject.SetActive(false);
				Tool3BananaIcon.transform.parent.gameObject.SetActive(false);
				Tool4BananaIcon.transform.parent.gameObject.SetActive(false);
				BUYTool1Locket.SetActive(true);
				BUYTool2Locket.SetActive(true);
				BUYTool3Locket.SetActive(true);
				BUYTool4Locket.SetActive(true);
			}
		}

	}
	public void EndContagem()							//When start counter is over
	{
		if (LevelManager.InGemorCrystalMode == 1)		//Gem or crystal mode, fast music
		{
			GetComponent<AudioSource>().clip = Resources.Load("BgWhackMoleFast") as AudioClip;
			// The fast track starts 2.3 seconds in when played from the start of the level.
			GetComponent<AudioSource>().time = 2.3f;
			GetComponent<AudioSource>().Play();
		}
		else                                            //Regular music
		{
			GetComponent<AudioSource>().clip = Resources.Load("BgWhackMole") as AudioClip;
			GetComponent<AudioSource>().Play();
		}
	}

	public void SetSom()											//Sets sound
	{
		// Only 0 and 1 are handled. Any other stored value makes this button do nothing.
		if (SoundOn == 1)											//Currently on, turn off
		{
			AudioListener.pause = true;
			SoundOn = 0;
			PlayerPrefs.SetInt("SoundOn", 0);
			Sound.SetActive(false);									//Hides button pointer
		}
		else if (SoundOn == 0)										//Currently off, turn on
		{
			AudioListener.pause = false;
			SoundOn = 1;
			PlayerPrefs.SetInt("SoundOn", 1);
			Sound.SetActive(true);									//Makes sound button point appear
		}
	}

	public void SetPause()												//Pause or unpause the game, manage background music and shake as well
	{
		if (InPause)													//If game paused, unpause it
		{
			InPause = false;											//Define status
			GetComponent<AudioSource>().Play();							//Play music
			// Gem-mode levels 12 and 28 shake the camera for the whole level, so they resume the
			// shake even when ShakeCurrentTime is 0.
			if (GameObject.Find("GameEngine").GetComponent<GameEngine>().ShakeCurrentTime > 0 || (LevelManager.CurrentLevelPlaying == 12 && LevelManager.InGemorCrystalMode == 2 || LevelManager.CurrentLevelPlaying == 28 && LevelManager.InGemorCrystalMode == 2)) //If there are any screen shaking throw on
			{
				GameObject.Find("Main Camera").GetComponent<Animator>().enabled = true;				//Enables back camera animator, unpausing
				// Rebind restarts the camera animation from its start, not from where it was
				// paused.
				GameObject.Find("Main Camera").GetComponent<Animator>().Rebind();					//Restart animation
				GameObject.Find("Main Camera").GetComponent<AudioSource>().Play();					//Replays shake sound
			}
		}
		else if (!InPause)												//If game not paused, pause it
		{

			if (PlayerPrefs.GetInt("RemoveAdsAndHammerBroken", 0) == 0)									//If ads not removed
			{
				if (SceneManager.GetActiveScene().name == "Whack The Mole" && !GameEngine.GameOver)		//If on a running level
				{
					// In a running level, the ad is shown as the pause starts, unless the
					// remove-ads flag is set.
					AddMoby.ShowAdMob();																//Show adMob banner
				}
			}
			InPause = true;																				//Changes status
			GetComponent<AudioSource>().Pause();														//Pauses the music
			// A new pause menu is created on every pause. This class does not remove it.
			GameObject PM = Instantiate(PauseMenu);														//Spawns pause menu
			if (PlayerPrefs.GetString("Language", "English") == "Portuguese")							//If portuguese
			{
				// Only Portuguese gets a translated title; any other language keeps the prefab
				// text.
				PM.transform.FindChild("TextMessage").GetComponent<TextMesh>().text = "Pausa";          //Pausa
				PM.transform.FindChild("TextMessage (1)").GetComponent<TextMesh>().text = "Pausa";      //Pausa
			}
			if (GameObject.Find("GameEngine").GetComponent<GameEngine>().ShakeCurrentTime > 0 || (LevelManager.CurrentLevelPlaying == 12 && LevelManager.InGemorCrystalMode == 2 || LevelManager.CurrentLevelPlaying == 28 && LevelManager.InGemorCrystalMode == 2)) //If there are any screen shaking throw on
			{
				GameObject.Find("Main Camera").GetComponent<Animator>().enabled = false;				//Pauses them
				// Puts the camera back at its resting position, so a pause during a shake does not
				// leave the view offset.
				GameObject.Find("Main Camera").transform.position = new Vector3(0, 0, -20);				//Resets screen position
				GameObject.Find("Main Camera").GetComponent<AudioSource>().Pause();						//Pauses their sound
			}
		}
	}

	public void StopShake()																				//Stop shacking screen (for stage 12 of gem and stage 28 of crystal)
	{
		GameObject.Find("Main Camera").GetComponent<Animator>().enabled = false;						//End animation
        GameObject.Find("Main Camera").transform.position = new Vector3(0, 0, -20);						//resets screen position
		// The shake sound is disabled and rewound, not paused, so a later enable starts from the
		// beginning.
		GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = false;						//Stops sound
		GameObject.Find("Main Camera").GetComponent<AudioSource>().time = 0;							//Resets to original starting point
	}

	public void ITSGAMEOVER()																			//Know when the game is over
	{
		GameObject.Find("Main Camera").GetComponent<Animator>().enabled = false;						//End animation
        GameObject.Find("Main Camera").transform.position = new Vector3(0, 0, -20);						//resets screen position
		GameObject.Find("Main Camera").GetComponent<AudioSource>().enabled = false;						//Stops sound
		GameObject.Find("Main Camera").GetComponent<AudioSource>().time = 0;							//Resets to original starting point
		PausePlay.SetActive(false);																		//Hides pause and play buttons
		// GameOver is set before LevelManager runs its game-over steps and before the menu is
		// spawned. This also stops the countdown in Update.
		GameEngine.GameOver = true;																		//Define status
		GetComponent<AudioSource>().Pause();															//Pauses background music
		GameObject.Find("LevelManager").GetComponent<LevelManager>().DoTheGameOverThings();				//Game over stuff
		Instantiate(OverMenu);																			//Spawns game over screen
	}
}
