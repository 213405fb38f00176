/*
 * Plays levels of Whack The Mole through Play scripts. Level seeds prefs, lets the launch start,
 * and then sets LevelManager's static level and mode before loading the scene. Up, Hit and Whack
 * build a simple player on top: they poll Engine.Objects every 0.034 s for a creature ready to be
 * tapped and read the score change from HUDManager.SCORE. Results are checked through the int
 * arrays saved by PlayerPrefsX, indexed by level minus one, and through the lines Play printed,
 * such as shown interstitials.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
	// Playing a level, results, pause, time attack and challenge, power-ups, hammer wear, the first
	// tutorials and the challenge message.
	public class GameTests
	{
		/// <summary>A level as the Level Menu's Nexttry/Gemtry/Crystaltry starts it: the statics, then the scene.</summary>
		static Play Level(float level, int mode, params (string key, object value)[] prefs)
		{
			var play = new Play(prefs);
			play.Do("wait 0.1"); // the splash's AddMoby asks for the first interstitial
			// The statics have to be set before LoadScene so the scene starts with them. Mode 0 is
			// a plain level, 1 time attack and 2 challenge.
			LevelManager.CurrentLevelPlaying = level;
			LevelManager.InGemorCrystalMode = mode;
			SceneManager.LoadScene("Whack The Mole");
			play.Do("wait 0.1");
			return play;
		}

		/// <summary>The creature a tap on NAME would hit, if it is still up and not yet hit.</summary>
		static bool Up(string name)
		{
			// Only an active object with an enabled collider counts. Its Animacao.Timer must be
			// past 0.2 and not 1000, which these checks treat as already hit.
			var go = Engine.Objects().FirstOrDefault(o => o.name == name && o.activeInHierarchy && o.GetComponents<Collider2D>().Any(c => c.enabled));
			return go != null && go.GetComponent<Animacao>().Timer > 0.2f && go.GetComponent<Animacao>().Timer != 1000;
		}

		/// <summary>Waits (10 s at most) for NAME to be up, taps it and gives the score change.</summary>
		static int Hit(Play play, string name)
		{
			// 300 waits of 0.034 s give about 10.2 s. If the creature never comes up, the tap is
			// sent anyway.
			for (int i = 0; i < 300 && !Up(name); i++) play.Do("wait 0.034");
			int before = HUDManager.SCORE;
			play.Do("tap " + name);
			return HUDManager.SCORE - before;
		}

		/// <summary>A player for SECONDS: hammers the moles and, with bananas, nets the bananas.</summary>
		static void Whack(Play play, float seconds, bool bananas = false)
		{
			// Runs on game time. A mole wins over a banana when both are up, and the tool is
			// switched first because a wrong-tool hit loses points (-200 or -500 in the first
			// test).
			float end = Time.time + seconds;
			while (Time.time < end)
			{
				if (Up("Mole(Clone)"))
				{
					if (!GameEngine.HammerInHand) play.Do("tap HammerButton");
					play.Do("tap Mole(Clone)");
				}
				else if (bananas && Up("Banana(Clone)"))
				{
					if (GameEngine.HammerInHand) play.Do("tap NetButton");
					play.Do("tap Banana(Clone)");
				}
				else play.Do("wait 0.034");
			}
		}

		/// <summary>
		/// A missing array reads as 100 zeros, so an unsaved level reads 0 at its index.
		/// </summary>
		static int[] Saved(string key) { return PlayerPrefsX.GetIntArray(key, 0, 100); }

		static int Interstitials(Play play) { return play.Printed.Count(l => l == "interstitial shown"); }

		[Fact]
		public void CountdownThenHammeredMolesAndNettedBananasScoreUntilTheClockRunsOut()
		{
			// "tap 1" and Nexttry start level 1 from the Level Menu, and the two TutorialLeft taps
			// close its intro.
			using (var play = new Play(("CurrentLevelToPass", 1), ("TotalBananas", 5)))
			{
				play.Do("wait 4", "tap 1", "wait 0.1", "tap Nexttry", "wait 0.1");
				Assert.Equal(1f, LevelManager.CurrentLevelPlaying);
				play.Do("tap TutorialLeft(Clone)", "tap TutorialLeft(Clone)", "wait 0.1");
				// During the 3 s countdown the clock holds still and nothing spawns. Half a second
				// later the countdown flag clears.
				float clock = HUDManager.GameTime;
				play.Do("wait 3");
				Assert.True(MiniContagem.ContagemMole);
				Assert.Equal(clock, HUDManager.GameTime);
				Assert.Null(GameObject.Find("Mole(Clone)") ?? GameObject.Find("Banana(Clone)"));
				play.Do("wait 0.5");
				Assert.False(MiniContagem.ContagemMole);

				// Hammer on a mole gives +100, hammer on a banana -500, net on a banana +300 plus
				// one saved banana, and net on a mole -200. Only the hammered mole counts in
				// TotalMolesWhacked.
				Assert.Equal(100, Hit(play, "Mole(Clone)"));
				Assert.Contains("text Points: +100", play.Look());
				Assert.Equal(-500, Hit(play, "Banana(Clone)"));
				play.Do("tap NetButton");
				Assert.False(GameEngine.HammerInHand);
				Assert.Equal(300, Hit(play, "Banana(Clone)"));
				Assert.Equal(6, PlayerPrefs.GetInt("TotalBananas"));
				Assert.Equal(-200, Hit(play, "Mole(Clone)"));
				Assert.Equal(1, PlayerPrefs.GetInt("TotalMolesWhacked"));
				Assert.True(HUDManager.GameTime < clock);

				// Twenty more seconds outlast level 1's clock, ending with no creatures left and a
				// GameOver popup.
				play.Do("wait 20");
				Assert.True(GameEngine.GameOver);
				Assert.Equal(0f, HUDManager.GameTime);
				Assert.Null(GameObject.Find("Mole(Clone)") ?? GameObject.Find("Banana(Clone)"));
				Assert.NotNull(GameObject.Find("GameOver(Clone)"));
			}
		}

		[Theory]
		[InlineData(1, 1, 0.75f, 0.5f, 1f / 3, 10f)]   // time attack: half stay, recovery and clock
		[InlineData(6, 1, 0.5f, 0.3f, 0.3f, 10f)]      // level 6's own time-attack preset
		[InlineData(7, 2, 1.25f / 1.5f, 0.9f, 0.5f, 60f)] // crystal pieces: a shorter stay
		[InlineData(9, 2, 1.5f, 1f, 0.5f, 90f)]        // challenge 9 has its own clock
		public void LevelTimingsFollowTheLevelAndMode(int level, int mode, float stay, float recover, float spawn, float clock)
		{
			// Timer is the creature's stay, TimerRecuperaBuraco the hole's recovery and
			// TempoDeNewMob the spawn interval, as the data rows name them.
			using (var play = Level(level, mode, ("CurrentLevelToPass", 30)))
			{
				var engine = GameObject.Find("GameEngine").GetComponent<GameEngine>();
				Assert.Equal(stay, engine.Timer, 4);
				Assert.Equal(recover, engine.TimerRecuperaBuraco, 4);
				Assert.Equal(spawn, engine.TempoDeNewMob, 4);
				Assert.Equal(clock, HUDManager.GameTime, 1); // less the frame before the countdown starts
			}
		}

		[Fact]
		public void ResultsSaveTheBestScoreAndStarsNeverLowerProgressAndTheThirdShowsAnInterstitial()
		{
			// Level 1 is replayed with progress at 5, so CurrentLevelToPass must not drop.
			using (var play = Level(1, 0, ("CurrentLevelToPass", 5)))
			{
				// Two taps close the intro and 3.6 s cover the countdown. Then 21 s of hammering
				// and netting are expected to pass the 4000 three-star mark.
				play.Do("tap TutorialLeft(Clone)", "tap TutorialLeft(Clone)", "wait 3.6");
				Whack(play, 21, bananas: true);
				play.Do("wait 5");
				int best = HUDManager.SCORE;
				Assert.True(best >= 4000, "score " + best);
				Assert.Equal(new[] { 4000, 2500, 1000 }, new[] { LevelManager.Star3Score, LevelManager.Star2Score, LevelManager.Star1Score });
				Assert.Equal(3, LevelManager.CurrentLevelStars);
				Assert.Equal(best, Saved("LevelScores")[0]);
				Assert.Equal(3, Saved("LevelStars")[0]);
				Assert.Equal(5, PlayerPrefs.GetInt("CurrentLevelToPass"));
				Assert.Contains("text MelhorPontos: HighScore: " + best, play.Look());

				// Two misses: no star, the best score and stars kept; the third result shows an ad.
				for (int run = 2; run <= 3; run++)
				{
					// The count is read before each retry, so the first two results show no ad;
					// the check after the loop then finds exactly one, from the third.
					Assert.Equal(0, Interstitials(play));
					play.Do("tap Repeattry", "wait 0.1", "tap TutorialLeft(Clone)", "tap TutorialLeft(Clone)", "wait 3.6");
					Hit(play, "Mole(Clone)");
					play.Do("wait 25");
					Assert.Equal(-1, LevelManager.CurrentLevelStars);
				}
				Assert.Equal(1, Interstitials(play));
				Assert.Equal(best, Saved("LevelScores")[0]);
				Assert.Equal(3, Saved("LevelStars")[0]);
				play.Do("tap Hometry", "wait 0.1");
				Assert.Equal("Level Menu", play.Scene);
			}
			// A score of 0 is one result too.
			using (var play = Level(1, 0, ("CurrentLevelToPass", 5)))
			{
				// The 3.6 s countdown plus 26 s outlast level 1's clock, and this single result is
				// expected to set TimesToAppearAdMob to 1.
				play.Do("tap TutorialLeft(Clone)", "tap TutorialLeft(Clone)", "wait 3.6", "wait 26");
				Assert.Equal(0, HUDManager.SCORE);
				Assert.Contains("text Pontos: Score: 0", play.Look());
				Assert.Equal(1, MenuGrande.TimesToAppearAdMob);
			}
		}

		[Fact]
		public void APassRaisesTheLevelToPassAndNextPlaysTheNextLevel()
		{
			using (var play = Level(1, 0, ("CurrentLevelToPass", 1)))
			{
				play.Do("tap TutorialLeft(Clone)", "tap TutorialLeft(Clone)", "wait 3.6");
				// Hammering only is expected to land between 1000 and 3999, one or two stars,
				// which is enough to raise progress from 1 to 2.
				Whack(play, 21);
				play.Do("wait 3");
				Assert.InRange(HUDManager.SCORE, 1000, 3999);
				Assert.Equal(2, PlayerPrefs.GetInt("CurrentLevelToPass"));
				Assert.Equal(LevelManager.CurrentLevelStars, Saved("LevelStars")[0]);
				// Level 2 starts with a 40 s clock.
				play.Do("tap Nexttry", "wait 0.1");
				Assert.Equal(2f, LevelManager.CurrentLevelPlaying);
				Assert.Contains("text Level: 2", play.Look());
				Assert.Contains("text Time: 00:40", play.Look());
			}
		}

		[Fact]
		public void PauseFreezesTheLevelWithItsMenuAndAnAdUntilContinue()
		{
			using (var play = Level(2, 0, ("CurrentLevelToPass", 3)))
			{
				// The 1 s wait falls inside the countdown, where Pause and back are both ignored.
				play.Do("wait 1", "tap Pause", "back");
				Assert.False(HUDManager.InPause); // not during the countdown
				play.Do("wait 4");
				play.Do("tap Pause");
				Assert.True(HUDManager.InPause);
				Assert.NotNull(GameObject.Find("PauseMenu(Clone)"));
				Assert.Equal(1, Interstitials(play));
				float clock = HUDManager.GameTime;
				// The clone keeps the creature references at pause time, so element-wise equality
				// 2 s later shows nothing spawned or left.
				var board = (GameObject[])GameEngine.BuracosMobs.Clone();
				play.Do("wait 2");
				Assert.Equal(clock, HUDManager.GameTime);
				Assert.Equal(board, GameEngine.BuracosMobs);

				// Continue2 resumes the clock. A back press during play then opens the pause menu
				// with a second interstitial.
				play.Do("tap Continue2", "wait 1");
				Assert.False(HUDManager.InPause);
				Assert.Null(GameObject.Find("PauseMenu(Clone)"));
				Assert.True(HUDManager.GameTime < clock);
				play.Do("back");
				Assert.True(HUDManager.InPause);
				Assert.Equal(2, Interstitials(play));
				// Continue2 resumes again, and Sound during play saves SoundOn 0 and pauses the
				// listener.
				play.Do("tap Continue2", "tap Sound");
				Assert.Equal(0, PlayerPrefs.GetInt("SoundOn"));
				Assert.True(AudioListener.pause);
				play.Do("tap Sound");
				Assert.Equal(1, PlayerPrefs.GetInt("SoundOn"));
				Assert.False(AudioListener.pause);
			}
			// With RemoveAdsAndHammerBroken 1, pausing shows no interstitial.
			using (var play = Level(2, 0, ("CurrentLevelToPass", 3), ("RemoveAdsAndHammerBroken", 1)))
			{
				play.Do("wait 4", "tap Pause");
				Assert.True(HUDManager.InPause);
				Assert.Equal(0, Interstitials(play));
			}
		}

		[Fact]
		public void TimeAttackHalvesTheClockAndItsGemCountsOnce()
		{
			using (var play = Level(6, 1, ("CurrentLevelToPass", 7)))
			{
				// Mode 1 on level 6 gives a 10 s clock and the TimeAttackContagem popup.
				Assert.Equal(10f, HUDManager.GameTime, 1);
				Assert.NotNull(GameObject.Find("TimeAttackContagem(Clone)"));
				// The gem is saved on the first passing run only. LevelGems[5] and TotalGems stay
				// 1 on the repeat, while StarsDone falls from 1 to 0.
				for (int run = 1; run <= 2; run++)
				{
					play.Do("wait 3.6");
					Whack(play, 10.5f);
					play.Do("wait 3");
					Assert.True(HUDManager.SCORE >= 900, "score " + HUDManager.SCORE);
					Assert.Equal(1, Saved("LevelGems")[5]);
					Assert.Equal(1, PlayerPrefs.GetInt("TotalGems"));
					Assert.Equal(2 - run, LevelManager.StarsDone);
					play.Do("tap Repeattry", "wait 0.1");
				}
				// Replaying a level below the one to pass leaves progress at 7.
				Assert.Equal(7, PlayerPrefs.GetInt("CurrentLevelToPass"));
			}
		}

		[Fact]
		public void ChallengeSixFailsOnAHammeredBananaAndGivesTheCrystalAt4000()
		{
			using (var play = Level(6, 2, ("CurrentLevelToPass", 7)))
			{
				Assert.Contains("text TextMessage (1): You will REGRET if\\nyou destroy bananas!", play.Look());
				play.Do("tap CrystalMessage(Clone)", "wait 3.6");
				// Hammering a banana in challenge 6 slows time to 0.1. Four seconds later the run
				// ends with no star and no crystal, and timeScale is back to 1.
				Hit(play, "Banana(Clone)");
				Assert.Equal(0.1f, Time.timeScale);
				play.Do("wait 4");
				Assert.True(GameEngine.GameOver);
				Assert.Equal(1f, Time.timeScale);
				Assert.Equal(-1, LevelManager.CurrentLevelStars);
				Assert.Equal(0, PlayerPrefs.GetInt("TotalCrystals"));

				// Crystaltry replays the challenge, and 20.5 s of hammering must reach 4000 to win
				// the crystal, saved at index 5.
				play.Do("wait 3", "tap Crystaltry", "wait 0.1", "tap CrystalMessage(Clone)", "wait 3.6");
				Whack(play, 20.5f);
				play.Do("wait 3");
				Assert.True(HUDManager.SCORE >= 4000, "score " + HUDManager.SCORE);
				Assert.Equal(1, Saved("LevelCrystals")[5]);
				Assert.Equal(1, PlayerPrefs.GetInt("TotalCrystals"));
			}
		}

		[Fact]
		public void Tool1MakesEitherToolRightFor20SecondsAndSpendsOneFromTheStock()
		{
			using (var play = Level(2, 0, ("CurrentLevelToPass", 3), ("ToolsDiscovered", 1), ("Tool1", 1)))
			{
				// The tap spends Tool1 at once, 1 to 0. Then either tool scores as the right one:
				// the hammer nets a banana for +300 and the net hits a mole for +100.
				play.Do("wait 3.6", "tap Tool1");
				Assert.Equal(0, PlayerPrefs.GetInt("Tool1", -1));
				Assert.Contains("text Tool1Amount: 0", play.Look());
				Assert.Equal(300, Hit(play, "Banana(Clone)")); // hammer in hand
				play.Do("tap NetButton");
				Assert.Equal(100, Hit(play, "Mole(Clone)"));
				// The joined Look lines let Contains search a substring, and "00:1" means 10 to 19
				// seconds remain.
				Assert.Contains("text Tool1Timer: 00:1", string.Join("|", play.Look()));

				float left = HUDManager.Tool1Active;
				play.Do("tap Tool1"); // active, and none left: only a click
				Assert.True(HUDManager.Tool1Active < left);
				Assert.Equal(0, HUDManager.Tool1Amout);
				// After 20 s the effect is over, and the net on a mole is wrong again at -200.
				play.Do("wait 20");
				Assert.True(HUDManager.Tool1Active <= 0);
				Assert.Equal(-200, Hit(play, "Mole(Clone)"));
			}
		}

		[Fact]
		public void HammerThenNetHeldCallsStrikesThatCostTool2()
		{
			var prefs = new (string, object)[] { ("CurrentLevelToPass", 25), ("ToolsDiscovered", 2), ("Tool2", 2f) };
			using (var play = Level(2, 0, prefs))
			{
				play.Do("wait 3.6");
				while (GameEngine.BuracosMobs.Count(m => m != null) < 3) play.Do("wait 0.034");
				int score = HUDManager.SCORE;
				// Holding the hammer with one finger and the net with a second for 0.6 s is
				// expected to cost 0.05 of Tool2 and score at least 300. No creature that can
				// still be hit should remain.
				play.Do("press HammerButton", "press2 NetButton", "wait 0.6");
				Assert.Equal(1.95f, PlayerPrefs.GetFloat("Tool2"), 4);
				Assert.Contains("text Tool2Amount: " + 1.95f.ToString("F1"), play.Look());
				Assert.True(HUDManager.SCORE >= score + 300);
				Assert.DoesNotContain(GameEngine.BuracosMobs, m => m != null && m.GetComponent<BoxCollider2D>().enabled && m.GetComponent<Animacao>().Timer != 1000);
				play.Do("release2", "release");
			}
			// The array is changed in place, so the next session seeds ToolsDiscovered 1. With
			// that, the same hold costs nothing and scores nothing.
			prefs[1] = ("ToolsDiscovered", 1);
			using (var play = Level(2, 0, prefs))
			{
				play.Do("wait 5", "press HammerButton", "press2 NetButton", "wait 1", "release2", "release");
				Assert.Equal(2f, PlayerPrefs.GetFloat("Tool2"));
				Assert.Equal(0, HUDManager.SCORE);
			}
			// One strike only chips a big mole; the net is still the wrong tool for it afterwards.
			using (var play = Level(14, 0, ("CurrentLevelToPass", 26), ("ToolsDiscovered", 2), ("Tool2", 2f)))
			{
				play.Do("wait 3.6");
				while (!Up("Big Mole(Clone)")) play.Do("wait 0.034");
				play.Do("press HammerButton", "press2 NetButton", "wait 0.6", "release2", "release");
				// Life 1 remains after the strike, and the net on it then scores -800.
				Assert.Equal(1, GameObject.Find("Big Mole(Clone)").GetComponent<Animacao>().Life);
				play.Do("tap NetButton");
				Assert.Equal(-800, Hit(play, "Big Mole(Clone)"));
			}
		}

		[Fact]
		public void EachHammerHitWearsThreeAndABrokenHammerSendsRepeatToTheLevelMenu()
		{
			// Each hammer hit takes 3 from HammerEx and a net hit takes none, so 6 reaches 0 on
			// the second mole. That arms an 1800 s recovery stamped with the current date.
			using (var play = Level(1, 0, ("CurrentLevelToPass", 2), ("HammerEx", 6)))
			{
				play.Do("tap TutorialLeft(Clone)", "tap TutorialLeft(Clone)", "wait 3.6");
				Hit(play, "Mole(Clone)");
				Assert.Equal(3, PlayerPrefs.GetInt("HammerEx"));
				play.Do("tap NetButton");
				Hit(play, "Banana(Clone)");
				Assert.Equal(3, PlayerPrefs.GetInt("HammerEx"));
				play.Do("tap HammerButton");
				Hit(play, "Mole(Clone)");
				Assert.Equal(0, PlayerPrefs.GetInt("HammerEx"));
				Assert.Equal(1800f, PlayerPrefs.GetFloat("HammerRecover"));
				Assert.Equal(DateTime.Now.Year, PlayerPrefs.GetInt("RecoverYear"));
				Assert.Equal(100, Hit(play, "Mole(Clone)")); // play goes on
				Assert.Equal(0, PlayerPrefs.GetInt("HammerEx"));

				// After the level ends, Repeattry with a broken hammer leads to the Level Menu
				// with the hammer tutorial flagged, and the level stays 1.
				play.Do("wait 23", "tap Repeattry", "wait 0.1");
				Assert.Equal("Level Menu", play.Scene);
				Assert.True(Tutorials.HammerExTutorial);
				Assert.Equal(1f, LevelManager.CurrentLevelPlaying);
			}
			// With RemoveAdsAndHammerBroken 1, hammer hits write no HammerEx at all.
			using (var play = Level(2, 0, ("CurrentLevelToPass", 3), ("RemoveAdsAndHammerBroken", 1)))
			{
				play.Do("wait 3.6");
				Hit(play, "Mole(Clone)");
				Assert.False(PlayerPrefs.HasKey("HammerEx"));
			}
		}

		[Fact]
		public void TheFireHammerIntroLeadsToTheBananaLessonThenToLevelOne()
		{
			using (var play = Level(0, 0))
			{
				play.Do("tap TutorialLeft(Clone)"); // while typing: only the whole text
				Assert.Equal(0f, Tutorials.Tutorial);
				Assert.Contains("text Text: Wait, why did you bring\\na hammer on fire?!", play.Look());
				// Three more taps finish the intro and reach step 2, where the second line from
				// Look is expected to lack NetButton.
				play.Do("tap TutorialLeft(Clone)", "tap TutorialLeft(Clone)", "tap TutorialLeft(Clone)");
				Assert.Equal(2f, Tutorials.Tutorial);
				Assert.DoesNotContain("NetButton", play.Look()[1]);
				// Six Action taps reach step 3, and 3.5 s more reach step 4.
				for (int i = 0; i < 6; i++) play.Do("tap Action(Clone)");
				Assert.Equal(3f, Tutorials.Tutorial);
				play.Do("wait 3.5");
				Assert.Equal(4f, Tutorials.Tutorial);
				// Closing step 4 logs Tutorial 1 and starts the banana lesson as level 0.5.
				play.Do("tap TutorialLeft(Clone)", "tap TutorialLeft(Clone)", "wait 0.1");
				Assert.Contains("analytics: Tutorial 1 {}", play.Printed);
				Assert.Equal(0.5f, LevelManager.CurrentLevelPlaying);
				Assert.False(Tutorials.TutorialFinished);

				// Four more taps finish the tutorial texts before the lesson's play starts.
				play.Do("tap TutorialLeft(Clone)", "tap TutorialLeft(Clone)", "tap TutorialLeft(Clone)", "tap TutorialLeft(Clone)");
				Assert.True(Tutorials.TutorialFinished);
				play.Do("tap NetButton", "wait 3.6");
				for (int i = 0; i < 10; i++) Hit(play, "Banana(Clone)");
				Assert.True(HUDManager.InPause);
				Assert.Equal(9, PlayerPrefs.GetInt("TotalBananas")); // the tenth pauses the lesson before its hit
				Assert.Equal(0f, HUDManager.GameTime); // no clock in the lessons
				// Great closes the lesson: level 1 starts with progress 1 and a 20 s clock.
				play.Do("tap Great(Clone)", "wait 0.1");
				Assert.Contains("analytics: Tutorial 2 {}", play.Printed);
				Assert.Equal(1f, LevelManager.CurrentLevelPlaying);
				Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevelToPass"));
				Assert.Contains("text Time: 00:20", play.Look());
			}
		}

		[Fact]
		public void ChallengeModeWaitsOnItsMessageUntilATapOnLayer15()
		{
			using (var play = Level(7, 2, ("CurrentLevelToPass", 8), ("Language", "Portuguese")))
			{
				// The message sits on layer 15, and its texts follow the saved Portuguese
				// language.
				var message = GameObject.Find("CrystalMessage(Clone)");
				Assert.Equal(15, message.layer);
				Assert.Contains("text Challenge Mode: Modo Desafio", play.Look());
				Assert.Contains("text TextMessage (1): Apanhe os cristais!", play.Look());
				// Even after 2 s no countdown exists while the message stays, and five crystal
				// piece indicators are active.
				play.Do("wait 2");
				Assert.Null(GameObject.Find("Contagem(Clone)"));
				Assert.Equal(5, GameObject.Find("GameEngine").GetComponent<GameEngine>().CrystalPieceIndicator.Count(i => i.activeSelf));
				// Tapping the message removes it, marks the tutorial finished and only then
				// creates the countdown.
				play.Do("tap CrystalMessage(Clone)");
				Assert.True(Tutorials.TutorialFinished);
				Assert.Null(GameObject.Find("CrystalMessage(Clone)"));
				Assert.NotNull(GameObject.Find("Contagem(Clone)"));
			}
		}
	}
}
