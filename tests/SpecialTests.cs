/*
 * Plays whole levels through the taps a player makes and checks the lessons, creature scoring,
 * both bosses and the storyline that follows. Level starts each test on the chosen tile through
 * Nexttry. Up, WaitUp and Hit then poll the hole arrays and a creature's Timer in 0.034 s steps
 * until a target can be hit, and report the score change the tap caused. Bosses are driven by
 * writing HUDManager.SCORE straight to a milestone and waiting a frame, so the engine laughs,
 * throws or shocks as if the points were earned.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	// The later lessons, the special creatures, boss 1, boss 2 and the storyline.
	// Each level is reached as a player does: the Level Menu's tile, then Nexttry.
	public class SpecialTests
	{
		/// <summary>
		/// Waits four seconds on the Level Menu, taps the tile, then Nexttry; the assert confirms
		/// that the chosen level is the one being played.
		/// </summary>
		static Play Level(int level, params (string key, object value)[] prefs)
		{
			var play = new Play(prefs);
			play.Do("wait 4", "tap " + level, "wait 0.1", "tap Nexttry", "wait 0.1");
			Assert.Equal((float)level, LevelManager.CurrentLevelPlaying);
			return play;
		}

		static GameEngine TheEngine { get { return GameObject.Find("GameEngine").GetComponent<GameEngine>(); } }

		static Animacao Live(string name)
		{
			// Returns the first object of that name that is active and has an enabled 2D collider,
			// or null.
			var go = UnityEngine.Engine.Objects().FirstOrDefault(o => o.name == name && o.activeInHierarchy && o.GetComponents<Collider2D>().Any(c => c.enabled));
			return go == null ? null : go.GetComponent<Animacao>();
		}

		/// <summary>The creature a tap on NAME would hit, if it is up and not yet hit.</summary>
		static bool Up(string name)
		{
			var mob = Live(name);
			// Timer 1000 marks a creature already hit, as the tests assert after hits; otherwise a
			// creature counts as up once past 0.2 s, or at once on a hole coded 8.
			return mob != null && mob.Timer != 1000 && (mob.Timer > 0.2f || GameEngine.Buracos[mob.Posicao] == 8);
		}

		static Animacao WaitUp(Play play, string name)
		{
			// 600 steps of 0.034 s cap the wait at about 20.4 s; if time runs out, Live may return
			// null.
			for (int i = 0; i < 600 && !Up(name); i++) play.Do("wait 0.034");
			return Live(name);
		}

		/// <summary>Takes the tool, waits (20 s at most) for NAME to be up and taps it; gives the score change.</summary>
		static int Hit(Play play, string name, bool hammer)
		{
			// Taps a tool button only when the other tool is in hand.
			if (GameEngine.HammerInHand != hammer) play.Do(hammer ? "tap HammerButton" : "tap NetButton");
			WaitUp(play, name);
			// The difference is the whole effect of this one tap, chained hits included.
			int before = HUDManager.SCORE;
			play.Do("tap " + name);
			return HUDManager.SCORE - before;
		}

		/// <summary>How many objects NAME are on screen with a live collider.</summary>
		static int Shown(string name)
		{
			return UnityEngine.Engine.Objects().Count(o => o.name == name && o.activeInHierarchy && o.GetComponents<Collider2D>().Any(c => c.enabled));
		}

		/// <summary>
		/// Unlike Shown, this also counts inactive and collider-less objects.
		/// </summary>
		static int Count(string name) { return UnityEngine.Engine.Objects().Count(o => o.name == name); }

		/// <summary>
		/// Returns the first listed Animator state the object is in, or null if none matches.
		/// </summary>
		static string State(GameObject go) { return new[] { "Idle", "Laugh", "BigLaugh", "Throw", "Sleeping", "SHOCKED", "Idle Shadow" }.FirstOrDefault(s => go.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(s)); }

		// ---- the later lessons ----

		[Fact]
		public void TheLevel5LessonShowsOnTheFirstPassFromTheResultPanel()
		{
			using (var play = Level(5, ("CurrentLevelToPass", 5)))
			{
				play.Do("wait 3.6");
				// A minute of play: hammer a mole, net a banana, switching tools first when the
				// wrong one is in hand, and otherwise step a frame.
				for (float end = Time.time + 61; Time.time < end;)
				{
					if (Up("Mole(Clone)")) play.Do(GameEngine.HammerInHand ? "tap Mole(Clone)" : "tap HammerButton");
					else if (Up("Banana(Clone)")) play.Do(GameEngine.HammerInHand ? "tap NetButton" : "tap Banana(Clone)");
					else play.Do("wait 0.034");
				}
				play.Do("wait 3");
				// Enough points pass level 5, which raises CurrentLevelToPass to 6 and brings up
				// the gem and crystal lesson on layer 18.
				Assert.True(HUDManager.SCORE >= 6800, "score " + HUDManager.SCORE);
				Assert.Equal(6, PlayerPrefs.GetInt("CurrentLevelToPass"));
				var lesson = GameObject.Find("TutorialGemAndCrystal(Clone)");
				Assert.Equal(18, lesson.layer);
				play.Do("tap TutorialGemAndCrystal(Clone)"); // while typing: only the whole text
				Assert.Equal(0f, Tutorials.Tutorial);
				play.Do("wait 1");
				Assert.Contains("text Text: From now on, levels will\\nhave a Time Attack:\\nand Challenge Mode:", play.Look());
				Assert.All(lesson.GetComponentsInChildren<SpriteRenderer>(), s => Assert.True(s.enabled));

				// The second tap, once the text is done, moves the lesson to step 1; only the Gem1
				// and Crystal1 sprites stay, and Nexttry is offered.
				play.Do("tap TutorialGemAndCrystal(Clone)", "wait 8");
				Assert.Equal(1f, Tutorials.Tutorial);
				Assert.Equal(new[] { "Gem1", "Crystal1" }, lesson.GetComponentsInChildren<SpriteRenderer>().Where(s => s.enabled).Select(s => s.name));
				Assert.False(lesson.GetComponent<BoxCollider2D>().enabled); // stays on screen, out of the way
				Assert.NotNull(GameObject.Find("Nexttry"));
			}
		}

		[Fact]
		public void Levels9And20WaitOnTheirCreatureAndLockTheOtherTool()
		{
			using (var play = Level(9, ("CurrentLevelToPass", 10)))
			{
				// Hole 9 starts with code 3, the lesson's Big Mole.
				Assert.Equal(3, GameEngine.Buracos[9]);
				play.Do("tap NetButton", "wait 5");
				Assert.True(GameEngine.HammerInHand); // the net stays locked
				Assert.False(GameObject.Find("TutorialLeft(Clone)").GetComponent<BoxCollider2D>().enabled);
				// The Big Mole takes two hammer hits, worth 10 and then 700, and only the second
				// ends the lesson and brings up Contagem(Clone).
				Assert.Equal(10, Hit(play, "Big Mole(Clone)", true));
				Assert.False(Tutorials.TutorialFinished);
				Assert.Equal(700, Hit(play, "Big Mole(Clone)", true));
				Assert.True(Tutorials.TutorialFinished);
				play.Do("wait 0.1");
				Assert.Null(GameObject.Find("TutorialLeft(Clone)"));
				Assert.NotNull(GameObject.Find("Contagem(Clone)"));
			}
			using (var play = Level(20, ("CurrentLevelToPass", 21), ("BlackHolesPassed", 1)))
			{
				// Level 20 starts with the net in hand and a lightning banana on hole 16, coded 8.
				Assert.Equal(8, GameEngine.Buracos[16]);
				Assert.False(GameEngine.HammerInHand);
				play.Do("tap HammerButton", "wait 5");
				Assert.False(GameEngine.HammerInHand); // the hammer stays locked
				// Netting it for 200 ends the lesson, hands back the hammer and sets
				// LightningBananaTimer to 5.
				Assert.Equal(200, Hit(play, "Lightning Banana(Clone)", false));
				Assert.True(Tutorials.TutorialFinished);
				Assert.True(GameEngine.HammerInHand);
				Assert.Equal(5f, GameEngine.LightningBananaTimer);
			}
		}

		[Fact]
		public void Levels12And13TeachOnceAndLevel13GrantsTwoTool1()
		{
			using (var play = Level(12, ("CurrentLevelToPass", 14), ("BlackHolesPassed", 1), ("Language", "Portuguese")))
			{
				// With Portuguese saved, the lesson text comes in that language; one tap ends the
				// lesson and removes it.
				Assert.Contains("text Text:      Nùo te deixes enganar!\\n\t\t Nùo apanhes:\\n\t\t   IGNORA:", play.Look());
				play.Do("tap TutorialMinion+Rotten(Clone)", "wait 0.1");
				Assert.True(Tutorials.TutorialFinished);
				Assert.Null(GameObject.Find("TutorialMinion+Rotten(Clone)"));
			}
			using (var play = Level(13, ("CurrentLevelToPass", 14), ("BlackHolesPassed", 1)))
			{
				// Level 13 gives two Tool1 and marks one tool discovered as it starts.
				Assert.Equal(2, PlayerPrefs.GetInt("Tool1"));
				Assert.Equal(1, PlayerPrefs.GetInt("ToolsDiscovered"));
				Assert.Contains("text Tool1Amount: 2", play.Look());
				play.Do("wait 4");
				Assert.False(Tutorials.TutorialFinished);
				// The lesson box cannot be tapped away; using Tool1 ends the lesson and spends
				// one, leaving 1.
				Assert.False(GameObject.Find("TutorialTool(Clone)").GetComponent<BoxCollider2D>().enabled);
				play.Do("tap Tool1", "wait 0.1");
				Assert.True(Tutorials.TutorialFinished);
				Assert.Null(GameObject.Find("TutorialTool(Clone)"));
				Assert.Equal(1, PlayerPrefs.GetInt("Tool1"));

				play.Do("wait 4", "tap Pause", "tap Repeat2", "wait 0.1"); // again: no lesson and no new gift
				Assert.True(Tutorials.TutorialFinished);
				Assert.Null(GameObject.Find("TutorialTool(Clone)"));
				Assert.Equal(1, PlayerPrefs.GetInt("Tool1"));
			}
		}

		[Fact]
		public void Level25GrantsTool2AsAFloatAndItsStormMovesTheLesson()
		{
			using (var play = Level(25, ("CurrentLevelToPass", 26), ("BlackHolesPassed", 1), ("ToolsDiscovered", 1)))
			{
				// Level 25 gives Tool2 = 2 and a second discovered tool, and places moles on holes
				// 0, 5 and 15.
				Assert.Equal(2f, PlayerPrefs.GetFloat("Tool2"));
				Assert.Equal(0, PlayerPrefs.GetInt("Tool2")); // a float key
				Assert.Equal(2, PlayerPrefs.GetInt("ToolsDiscovered"));
				Assert.Equal(new[] { 1, 1, 1 }, new[] { 0, 5, 15 }.Select(i => GameEngine.Buracos[i]));
				play.Do("tap Mole(Clone)"); // taps wait for the lesson
				Assert.Equal(0, HUDManager.SCORE);
				// Past the first page the Tutorial step is 1 and ShinyTutorial2 shows, while the
				// box ignores taps.
				play.Do("wait 6", "tap TutorialTool2(Clone)", "wait 6");
				Assert.Equal(1f, Tutorials.Tutorial);
				var lesson = GameObject.Find("TutorialTool2(Clone)");
				Assert.True(lesson.transform.Find("ShinyTutorial2").gameObject.activeSelf);
				Assert.False(lesson.GetComponent<BoxCollider2D>().enabled);

				// Holding both buttons together for 0.6 s fires Tool2: the step becomes 2, the
				// three moles are hit, and 2 - 1.95 = 0.05 of Tool2 is spent.
				play.Do("press HammerButton", "press2 NetButton", "wait 0.6", "release2", "release");
				Assert.Equal(2f, Tutorials.Tutorial);
				Assert.Equal(300, HUDManager.SCORE); // three moles, all placed as code 1
				Assert.Equal(1.95f, PlayerPrefs.GetFloat("Tool2"), 4);
				Assert.True(lesson.transform.Find("ShinyTutorial3").gameObject.activeSelf);
				// After the third page, a tap ends the lesson and removes it.
				play.Do("wait 8", "tap TutorialTool2(Clone)", "wait 0.1");
				Assert.True(Tutorials.TutorialFinished);
				Assert.Null(GameObject.Find("TutorialTool2(Clone)"));
			}
		}

		// ---- the special creatures ----

		[Fact]
		public void BigMoleTripleBananaMinionAndRottenBananaScoreByTool()
		{
			using (var play = Level(14, ("CurrentLevelToPass", 15), ("BlackHolesPassed", 1), ("ToolsDiscovered", 1), ("Tool1", 1)))
			{
				// Scores by tool: the Big Mole gives 10 and then 700 with the hammer, and -800
				// with the net.
				play.Do("wait 3.6");
				Assert.Equal(10, Hit(play, "Big Mole(Clone)", true));
				Assert.Equal(700, Hit(play, "Big Mole(Clone)", true));
				Assert.Equal(-800, Hit(play, "Big Mole(Clone)", false));
				// Fruit1 belongs to a group; hammering it costs 500 and sets every fruit in that
				// group to Timer 1000.
				var group = WaitUp(play, "Fruit1").transform.parent.gameObject;
				Assert.Equal(-500, Hit(play, "Fruit1", true));
				Assert.All(group.GetComponentsInChildren<Animacao>(), f => Assert.Equal(1000f, f.Timer));
				Assert.Equal(300, Hit(play, "Fruit2", false));
				// Minions cost points with either tool; a rotten banana scores 100 hammered and
				// nothing netted.
				Assert.Equal(-2000, Hit(play, "Minion(Clone)", true));
				Assert.Equal(-1000, Hit(play, "Minion(Clone)", false));
				Assert.Equal(100, Hit(play, "Rotten Banana(Clone)", true));
				Assert.Equal(0, Hit(play, "Rotten Banana(Clone)", false));
				var camera = GameObject.Find("Main Camera").GetComponent<Animator>();
				// Within 1.5 s of these hits ShakeCurrentTime is above 2.5 with the camera's
				// Animator on; 4 s later it is back to 0 and the Animator is off.
				play.Do("wait 1.5");
				Assert.True(TheEngine.ShakeCurrentTime > 2.5f);
				Assert.True(camera.enabled);
				play.Do("wait 4");
				Assert.Equal(0f, TheEngine.ShakeCurrentTime);
				Assert.False(camera.enabled);

				// While Tool1 runs, a minion hit costs nothing and a hammered banana scores 300.
				play.Do("tap Tool1");
				Assert.Equal(0, Hit(play, "Minion(Clone)", true)); // ignored while Tool1 runs
				Assert.Equal(300, Hit(play, "Banana(Clone)", true));
			}
		}
	
		[Fact]
		public void FastMoleHopsFakeMoleAndLightningBananaChainsItsHits()
		{
			using (var play = Level(23, ("CurrentLevelToPass", 24), ("BlackHolesPassed", 1)))
			{
				play.Do("wait 3.6");
				// The fast mole changes hole within 0.7 s, and its new hole carries code 7.
				var fast = WaitUp(play, "Fast Mole(Clone)");
				int hole = fast.Posicao;
				play.Do("wait 0.7");
				Assert.NotEqual(hole, fast.Posicao);
				Assert.Equal(7, GameEngine.Buracos[fast.Posicao]);
				// Fast mole: 500 hammered, -700 netted. Fake banana mole: -300 netted, 150
				// hammered.
				Assert.Equal(500, Hit(play, "Fast Mole(Clone)", true));
				Assert.Equal(-700, Hit(play, "Fast Mole(Clone)", false));
				Assert.Equal(-300, Hit(play, "Fake Banana Mole(Clone)", false));
				Assert.Equal(150, Hit(play, "Fake Banana Mole(Clone)", true));

				// Off level 30 a hammered lightning banana only costs points: no new one is forced.
				Assert.Equal(-1000, Hit(play, "Lightning Banana(Clone)", true));
				Assert.False(TheEngine.CreateLightningBanana);
				Assert.Equal(0f, GameEngine.LightningBananaTimer);

				// Netting one scores 200 and starts LightningBananaTimer near 5 s.
				Assert.Equal(200, Hit(play, "Lightning Banana(Clone)", false));
				Assert.InRange(GameEngine.LightningBananaTimer, 4.9f, 5f);
				int whacked = PlayerPrefs.GetInt("TotalMolesWhacked");
				play.Do("tap HammerButton");
				// Collects moles of any kind that are up and not yet hit; the loop below waits for
				// at least three, with a plain Mole(Clone) among them.
				Func<Animacao[]> moles = () => UnityEngine.Engine.Objects().Where(o => o.name == "Mole(Clone)" || o.name == "Fast Mole(Clone)" || o.name == "Fake Banana Mole(Clone)")
					.Select(o => o.GetComponent<Animacao>()).Where(m => m.GetComponent<BoxCollider2D>().enabled && m.Timer > 0.2f && m.Timer != 1000).ToArray();
				while (moles().Length < 3 || !Up("Mole(Clone)")) play.Do("wait 0.034");
				var up = moles();
				int change = Hit(play, "Mole(Clone)", true);
				// Every mole up before the tap must end hit, with at least 100 each; three up, for
				// example, need a change of at least 300.
				Assert.True(change >= 100 * up.Length, "chain gave " + change + " for " + up.Length);
				Assert.All(up, m => Assert.Equal(1000f, m.Timer));
				Assert.Equal(whacked, PlayerPrefs.GetInt("TotalMolesWhacked")); // lightning hits are not counted
			}
		}
	
		// ---- boss 1 ----

		/// <summary>Hammers the landed rock NAME until it breaks; gives the score changes.</summary>
		static int[] Break(Play play, string name)
		{
			// Waits up to 150 frames, about 5.1 s, for the landed rock, then hammers it until its
			// collider turns off.
			for (int i = 0; i < 150 && Live(name) == null; i++) play.Do("wait 0.034");
			var changes = new System.Collections.Generic.List<int>();
			for (var rock = Live(name); rock.GetComponent<BoxCollider2D>().enabled;) changes.Add(Hit(play, name, true));
			return changes.ToArray();
		}

		[Fact]
		public void Boss1MilestonesThrowRocksBouldersStartFiresAndTheWinPaysTheTimeLeft()
		{
			using (var play = Level(15, ("CurrentLevelToPass", 16), ("BlackHolesPassed", 1)))
			{
				var engine = TheEngine;
				var boss = engine.TheBoss;
				Assert.Equal("Boss1(Clone)", boss.name);
				// Boss 1 starts awake with ZZZ hidden, and the first milestone is 3000.
				Assert.False(boss.transform.Find("ZZZ").gameObject.activeSelf);
				Assert.Contains("text Time1: Next: 3000", play.Look());
				play.Do("tap CrystalMessage(Clone)", "wait 3.6");

				// 2990 is below the milestone and does nothing; 3000 makes the boss laugh once,
				// adds 10 s to the clock and moves the next milestone to 7000.
				HUDManager.SCORE = 2990;
				float clock = HUDManager.GameTime;
				play.Do("wait 0.034");
				Assert.Equal(0, engine.LaughCount);
				HUDManager.SCORE = 3000;
				play.Do("wait 0.034");
				Assert.Equal(1, engine.LaughCount);
				Assert.Equal(clock + 10, HUDManager.GameTime, 0);
				Assert.Equal("Laugh", State(boss));
				Assert.Contains("text Time1: Next: 7000", play.Look());
				Assert.Contains("text MoreTime: +:10", play.Look());
				play.Do("wait 1.5");
				Assert.NotNull(GameObject.Find("SmallRock(Clone)"));
				// After the laugh a SmallRock falls and lands as SSmallRock on a hole coded -4.
				var rock = WaitUp(play, "SSmallRock(Clone)");
				Assert.Equal(-4, GameEngine.Buracos[rock.Posicao]);
				Assert.Same(rock.gameObject, GameEngine.BuracosMobs[rock.Posicao]); // the landed rock, not the falling one
				Assert.Equal(-10, Hit(play, "SSmallRock(Clone)", false)); // the net only costs points
				clock = HUDManager.GameTime;
				// Five hammer hits break a small rock, worth 10, 20, 30, 40 and 100, and they add
				// 5 s.
				Assert.Equal(new[] { 10, 20, 30, 40, 100 }, Break(play, "SSmallRock(Clone)"));
				Assert.Equal(clock + 5, HUDManager.GameTime, 0);

				HUDManager.SCORE = 28000; // rocks at 7000, 12500, 19500, then the boulder
				play.Do("wait 0.2");
				Assert.Equal(5, engine.LaughCount);
				Assert.Equal("BigLaugh", State(boss));
				// The boulder fills holes 0, 1, 5 and 6 and takes ten hits, 10 up to 100. Breaking
				// it brings the sixth laugh, turns the first progress indicator white and sets the
				// engine timings to 1.25, 0.9 and 0.5.
				var boulder = WaitUp(play, "BBigRock(Clone)");
				Assert.All(new[] { 0, 1, 5, 6 }, i => Assert.Same(boulder.gameObject, GameEngine.BuracosMobs[i]));
				Assert.Equal(new[] { 10, 20, 30, 40, 50, 60, 70, 80, 90, 100 }, Break(play, "BBigRock(Clone)"));
				Assert.Equal(6, engine.LaughCount);
				Assert.Equal(new Color(1, 1, 1, 1), engine.Boss1ProgressIndicator[0].GetComponent<SpriteRenderer>().color);
				Assert.Equal(new[] { 1.25f, 0.9f, 0.5f }, new[] { engine.Timer, engine.TimerRecuperaBuraco, engine.TempoDeNewMob });
				Assert.All(new[] { 0, 1, 5, 6 }, i => Assert.NotEqual(-5, GameEngine.Buracos[i]));

				// 68000 reaches laugh 11, and the second boulder tightens the timings to 1, 0.8
				// and 0.4.
				HUDManager.SCORE = 68000;
				play.Do("wait 0.3");
				Assert.Equal(11, engine.LaughCount);
				Break(play, "BBigRock(Clone)");
				Assert.Equal(new[] { 1f, 0.8f, 0.4f }, new[] { engine.Timer, engine.TimerRecuperaBuraco, engine.TempoDeNewMob });

				// 117000 is the last milestone: laugh 17 ends the game and pays 600 points per
				// whole second left.
				HUDManager.SCORE = 117000;
				play.Do("wait 0.2");
				Assert.True(GameEngine.GameOver);
				Assert.Equal(17, engine.LaughCount);
				Assert.Equal(117000 + (int)HUDManager.GameTime * 600, HUDManager.SCORE);
				// Winning boss 1 leads to the Storyline with PlayStoryline 1.
				play.Do("wait 5", "tap Nexttry", "wait 0.1");
				Assert.Equal("Storyline", play.Scene);
				Assert.Equal(1, MiniStoryline.PlayStoryline);
			}
		}

		[Fact]
		public void Boss1FallsAsleepWhenTheClockRunsOutAndOnlyRepeatOrHomeRemain()
		{
			using (var play = Level(15, ("CurrentLevelToPass", 16), ("BlackHolesPassed", 1)))
			{
				// The clock runs out within 21 s after the start. The boss then sleeps with ZZZ
				// shown, and the panel offers Repeattry but not Nexttry.
				play.Do("tap CrystalMessage(Clone)", "wait 3.6", "wait 21");
				var boss = TheEngine.TheBoss;
				Assert.True(GameEngine.GameOver);
				Assert.Equal("Sleeping", State(boss));
				Assert.True(boss.transform.Find("ZZZ").gameObject.activeSelf);
				play.Do("wait 5");
				Assert.Null(GameObject.Find("Nexttry"));
				Assert.NotNull(GameObject.Find("Repeattry"));
			}
		}
	
		// ---- boss 2 ----

		/// <summary>Nets the lightning bananas, then hammers a mole while another creature is up; gives the time the shock added.</summary>
		static float Shock(Play play)
		{
			// Nets every lightning banana that is up, each for 200, before the mole hit that
			// shocks the boss.
			do Assert.Equal(200, Hit(play, "Lightning Banana(Clone)", false));
			while (Up("Lightning Banana(Clone)"));
			return HammerAMoleInCompany(play);
		}

		static float HammerAMoleInCompany(Play play)
		{
			// The loop's count includes the mole itself, so at least two enabled colliders mean
			// another creature is up too.
			if (!GameEngine.HammerInHand) play.Do("tap HammerButton");
			while (!Up("Mole(Clone)") || GameEngine.BuracosMobs.Count(m => m != null && m.GetComponent<BoxCollider2D>().enabled) < 2) play.Do("wait 0.034");
			// GameTime holds the clock left, so a positive difference is the time the shock added.
			float clock = HUDManager.GameTime;
			play.Do("tap Mole(Clone)");
			return HUDManager.GameTime - clock;
		}

		[Fact]
		public void Boss2SwimsEatsMobsItsShocksAddTimeAndKnockDownPosts()
		{
			using (var play = Level(30, ("CurrentLevelToPass", 31), ("BlackHolesPassed", 2)))
			{
				var engine = TheEngine;
				var boss = engine.TheBoss;
				Assert.Equal("Boss2(Clone)", boss.name);
				// On level 30 the score panel hangs under TRONCOS, and every progress indicator
				// starts lit.
				Assert.Equal("TRONCOS(Clone)", GameObject.Find("TimeToScore").transform.parent.name);
				Assert.All(engine.Boss2ProgressIndicator, i => Assert.True(i.activeSelf));
				play.Do("wait 3.6");

				// It swims from hole to hole and eats the creature it reaches: a ripple, the hole freed.
				var start = boss.transform.position;
				int eaten = 0;
				// Allows up to 900 frames, about 30.6 s, for the first eat; a new ripple object
				// marks it.
				for (int f = 0; f < 900 && eaten == 0; f++)
				{
					// The copy is taken before the step because the eaten creature is destroyed
					// during it.
					var before = (GameObject[])GameEngine.BuracosMobs.Clone();
					int ripples = Count("Boss2 Water Ripple(Clone)");
					play.Do("wait 0.034");
					if (Count("Boss2 Water Ripple(Clone)") == ripples) continue;
					var at = boss.transform.position;
					// Maps the boss position back to hole i, using x = -6 + (3i mod 15) + 3(i/15)
					// and y = 1.7 - 1.8(i/5); hole 7 is at (0, -0.1) and hole 15 at (-3, -3.7).
					int k = Enumerable.Range(0, 18).First(i => Mathf.Abs(-6 + (3 * i) % 15 + 3 * (i / 15) - at.x) < 0.01f && Mathf.Abs(1.7f - 1.8f * (i / 5) - at.y) < 0.01f);
					// A destroyed Unity object keeps its reference but compares equal to null,
					// which is what tells these two asserts apart.
					Assert.False(ReferenceEquals(before[k], null)); // a creature was there,
					Assert.True(before[k] == null);                // now destroyed
					Assert.Equal(0, GameEngine.Buracos[k]);
					eaten++;
				}
				Assert.Equal(1, eaten);
				Assert.NotEqual(start, boss.transform.position);

				// A milestone forces a lightning banana that never times out.
				HUDManager.SCORE = 2500;
				// 2500 is the first milestone here: one laugh, the next milestone at 4700, and a
				// lightning banana still unhit after 5 s.
				play.Do("wait 0.034");
				Assert.Equal(1, engine.LaughCount);
				Assert.Contains("text Time1: Next: 4700", play.Look());
				var banana = Live("Lightning Banana(Clone)");
				play.Do("wait 5");
				Assert.NotEqual(1000f, banana.Timer);
				Assert.True(banana.GetComponent<BoxCollider2D>().enabled);

				// The first shock of a step adds 10 s, lights one indicator and sends the boss to
				// SHOCKED at z -5; 1.6 s later it is back to Idle Shadow at z 5.
				Assert.Equal(10, Shock(play), 0);
				Assert.Equal(1, engine.IndicatorCount);
				Assert.Equal("SHOCKED", State(boss));
				Assert.Equal(-5f, boss.transform.position.z);
				play.Do("wait 1.6");
				Assert.Equal("Idle Shadow", State(boss));
				Assert.Equal(5f, boss.transform.position.z);
				Assert.True(GameEngine.LightningBananaTimer > 0);
				Assert.True(HammerAMoleInCompany(play) < 0); // shocked again, but once a step gives time
				Assert.Equal("SHOCKED", State(boss));
				Assert.Equal(1, engine.IndicatorCount);

				// Step 5: a shock adds 20 s and knocks down the first post, which closes holes 0, 1, 5.
				HUDManager.SCORE = 17400;
				// 17400 brings laugh 5; a hammered banana costs 1000 and its count on screen stays
				// the same.
				play.Do("wait 0.2");
				Assert.Equal(5, engine.LaughCount);
				int bananas = Shown("Lightning Banana(Clone)");
				Assert.Equal(-1000, Hit(play, "Lightning Banana(Clone)", true)); // a hammered one comes back
				Assert.Equal(bananas, Shown("Lightning Banana(Clone)"));
				Assert.False(engine.CreateLightningBanana);
				// At step 5 the shock adds 20 s and plays Post Shock1; 1.6 s later laugh 6 closes
				// holes 0, 1 and 5 with code -10.
				Assert.Equal(20, Shock(play), 0);
				Assert.True(GameObject.Find("Post Shock1").GetComponent<Animation>().isPlaying);
				play.Do("wait 1.6");
				Assert.Equal(6, engine.LaughCount);
				Assert.All(new[] { 0, 1, 5 }, i => Assert.Equal(-10, GameEngine.Buracos[i]));
				// The engine then runs at 1, 0.8 and 0.4, and the front of closed hole 5 is greyed
				// to 150/255.
				Assert.Equal(new[] { 1f, 0.8f, 0.4f }, new[] { engine.Timer, engine.TimerRecuperaBuraco, engine.TempoDeNewMob });
				Assert.Equal(new Color(150 / 255f, 150 / 255f, 150 / 255f, 1), engine.AllHoles[5].transform.Find("HoleFront").GetComponent<SpriteRenderer>().color);
			}
		}
	
		// ---- the storyline ----

		[Fact]
		public void Boss2sLastPostWinsAndNextPlaysTheStorylineIntoTheLevelMenu()
		{
			using (var play = Level(30, ("CurrentLevelToPass", 31), ("BlackHolesPassed", 2), ("Language", "Portuguese")))
			{
				var engine = TheEngine;
				play.Do("wait 3.6");
				// Each milestone starts a step whose shock knocks down a post; the third one wins
				// the game.
				foreach (int score in new[] { 17400, 36300, 68000 })
				{
					HUDManager.SCORE = score;
					play.Do("wait 0.3");
					Shock(play);
					play.Do("wait 1.6");
				}
				Assert.True(GameEngine.GameOver);
				Assert.Equal(18, engine.LaughCount);
				// With 18 laughs, the remaining posts have closed holes 11, 12, 13, 15, 16 and 17.
				Assert.All(new[] { 11, 12, 13, 15, 16, 17 }, i => Assert.Equal(-10, GameEngine.Buracos[i]));
				play.Do("wait 5", "tap Nexttry", "wait 0.1");
				Assert.Equal("Storyline", play.Scene);
				var story = GameObject.Find("Main Camera").GetComponent<MiniStoryline>();
				// The boss 2 storyline opens on Storyline2First.
				Assert.Equal("Storyline2First", story.First.sprite.name);
				play.Do("wait 6");
				// Six seconds in, the first balloon speaks Portuguese and the boss 2 balloon is
				// the one shown.
				Assert.Equal("O QUE FOI?", story.Ballon1.transform.Find("Text1").GetComponent<TextMesh>().text);
				Assert.True(story.Ballon2_Boss2.activeSelf);
				Assert.False(story.Ballon2_Boss1.activeSelf);
				Assert.False(story.Third.gameObject.activeSelf);
				// Five seconds later the third panel and the fade appear, and one second after
				// that the Level Menu loads.
				play.Do("wait 5");
				Assert.Equal("NOVO CHEFE?", story.Third.transform.Find("Text1").GetComponent<TextMesh>().text);
				Assert.True(story.Fade.activeSelf);
				Assert.Equal("Storyline", play.Scene);
				play.Do("wait 1");
				Assert.Contains("scene: Level Menu", play.Printed);
				Assert.Equal("Level Menu", play.Scene);
			}
		}
	}
}
