/*
 * Drives the Level Menu with the taps, presses and drags a player makes, then checks what the map,
 * the level card, the black-hole gate popup, the options and the tool slots show. Small helpers
 * read the scene: tiles by 1-based level number, star and gem parts by their darkened colour, the
 * map's height and the card's components. Saved level arrays are padded to 100 values, so a test
 * names only the first levels it cares about.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	// The map, the level card, the black-hole gates, options and sound, the hammer-down path from
	// the Level Menu.
	public class LevelMenuTests
	{
		// A saved level array (PlayerPrefsX): the given values, then zeros up to 100.
		static string Levels(params int[] values) { return string.Join(",", values.Concat(new int[100 - values.Length])); }

		static LevelManager Manager { get { return GameObject.Find("LevelManager").GetComponent<LevelManager>(); } }

		/// <summary>
		/// The index is 1-based: Tile(1) is AllHUDLevels[0].
		/// </summary>
		static GameObject Tile(int n) { return Manager.AllHUDLevels[n - 1]; }

		/// <summary>
		/// A part drawn with red channel 50 has the dark, not-yet-earned look; the cast to Color32
		/// gives 0–255 bytes, so the compare is exact.
		/// </summary>
		static bool Dark(int n, string part) { return ((Color32)Tile(n).transform.Find(part).GetComponent<SpriteRenderer>().color).r == 50; }

		static oClick Click { get { return GameObject.Find("HUDS").GetComponent<oClick>(); } }

		static float MapY { get { return GameObject.Find("Map").transform.position.y; } }

		static MenuGrande Card { get { return GameObject.Find("MenuGrande").GetComponent<MenuGrande>(); } }

		static bool Shows(Animator star, string state) { return star.GetCurrentAnimatorStateInfo(0).IsName(state); }

		[Fact]
		public void MapShowsTheOpenLevelsTheirMissingStarsAndScrollsByDrag()
		{
			// Levels(3, 2, 1) gives level 1 three stars, level 2 two and level 3 one. With a gem
			// on level 1 and a crystal on level 2, the dark parts are level 1's crystal, level 2's
			// third star and gem, level 3's second star and level 4's first star.
			using (var play = new Play(("CurrentLevelToPass", 12), ("LevelStars", Levels(3, 2, 1)), ("LevelGems", Levels(1)), ("LevelCrystals", Levels(0, 1))))
			{
				play.Do("wait 5");
				Assert.Equal("Level Menu", play.Scene);
				// With level 12 to pass and no gate passed, tiles stop at 10 and the first black
				// hole shows, with the fog at y 9.1.
				Assert.True(Tile(10).activeSelf);
				Assert.False(Tile(11).activeSelf);
				Assert.True(Manager.AllBlackHoles[0].activeSelf);
				Assert.Equal(9.1f, Manager.BlackHolesFog.transform.localPosition.y);
				Assert.False(Dark(1, "Star3") || Dark(1, "Gem") || Dark(2, "Star2") || Dark(2, "Crystal") || Dark(3, "Star1"));
				Assert.True(Dark(1, "Crystal") && Dark(2, "Star3") && Dark(2, "Gem") && Dark(3, "Star2") && Dark(4, "Star1"));
				Assert.Equal(-11.99f, MapY, 3);

				// A drag on the map scrolls it, and the map keeps that height once it settles.
				play.Do("press Map", "move 10", "release", "wait 3");
				Assert.Equal(-15.4f, MapY, 3);
				// A press that starts on tile 1 and moves onto the map still scrolls it; a tap on
				// the map then moves it 2 units down, from -1.21 to -3.21, and opens no card.
				play.Do("press 1", "move Map", "release", "wait 3");
				Assert.Equal(-1.21f, MapY, 3);
				play.Do("tap Map", "wait 2");
				Assert.Equal(-3.21f, MapY, 3);
				Assert.Null(GameObject.Find("GameOver(Clone)"));
				play.Do("press Options", "move Map", "release", "wait 3"); // began off the map layer
				Assert.Equal(-3.21f, MapY, 3);
			}
		}

		[Fact]
		public void AreasOpenByBlackHolesAndTheLastShowsComingSoon()
		{
			// One gate passed opens tiles up to 25 and moves the fog up to the second gate, at y
			// 27.
			using (var play = new Play(("CurrentLevelToPass", 28), ("BlackHolesPassed", 1)))
			{
				play.Do("wait 5");
				Assert.True(Tile(25).activeSelf && Manager.AllBlackHoles[1].activeSelf && Manager.BlackHolesFog.activeSelf);
				Assert.False(Tile(26).activeSelf || Manager.AllBlackHoles[0].activeSelf);
				Assert.Equal(27f, Manager.BlackHolesFog.transform.localPosition.y);
			}
			// With both gates passed at level 28, neither the fog nor the Coming Soon sign shows.
			using (var play = new Play(("CurrentLevelToPass", 28), ("BlackHolesPassed", 2)))
			{
				play.Do("wait 5");
				Assert.True(Tile(28).activeSelf);
				Assert.False(Tile(29).activeSelf || Manager.BlackHolesFog.activeSelf || Manager.ComingSoon.activeSelf);
			}
			// Only with level 31, past the last tile 30, does the sign appear; the map then rests
			// at -34.79.
			using (var play = new Play(("CurrentLevelToPass", 31), ("BlackHolesPassed", 2)))
			{
				play.Do("wait 5");
				Assert.True(Tile(30).activeSelf);
				Assert.Contains("text Text: Coming Soon...", play.Look());
				Assert.Equal(-34.79f, MapY, 3);
			}
		}

		[Fact]
		public void TileOpensTheCardAndItsModesLoadTheGame()
		{
			using (var play = new Play(("CurrentLevelToPass", 4), ("LevelStars", Levels(3, 0, 1)), ("LevelScores", Levels(4200, 0, 5000))))
			{
				// Level 3 has one star and 5000 points, so its card shows that best score, the
				// next star at 5800, one lit star and no gem slot.
				play.Do("wait 5", "tap 3", "wait 1");
				var seen = play.Look();
				Assert.Contains("text Level: Level 3", seen);
				Assert.Contains("text MelhorPontos: HighScore: 5000", seen);
				Assert.Contains("text NextStarPoints: 5800", seen);
				Assert.True(Shows(Card.Star1, "LuzCerta") && !Shows(Card.Star2, "LuzCerta"));
				Assert.False(Card.MostraGem.transform.parent.gameObject.activeSelf);

				// Close removes the card and leaves InOverMenu false.
				play.Do("tap Close", "wait 1");
				Assert.Null(GameObject.Find("GameOver(Clone)"));
				Assert.False(Click.InOverMenu);
				// Level 1 has all three stars, so Star3 plays LuzS and the next-star line is
				// hidden.
				play.Do("tap 1", "wait 1");
				Assert.True(Shows(Card.Star3, "LuzS"));
				Assert.False(Card.NextStarPoints.transform.parent.gameObject.activeSelf);
				// Nexttry loads the game on that level in mode 0.
				play.Do("tap Nexttry", "wait 1");
				Assert.Equal("Whack The Mole", play.Scene);
				Assert.Equal(1f, LevelManager.CurrentLevelPlaying);
				Assert.Equal(0, LevelManager.InGemorCrystalMode);
			}
			using (var play = new Play(("CurrentLevelToPass", 9), ("LevelGems", Levels(0, 0, 0, 0, 0, 1))))
			{
				// Level 6 has its gem but not its crystal, so only the gem slot shines; Crystaltry
				// starts mode 2.
				play.Do("wait 5", "tap 6", "wait 1");
				Assert.True(Card.MostraGemShine.activeSelf);
				Assert.False(Card.MostraCrystalShine.activeSelf);
				play.Do("tap Crystaltry", "wait 1");
				Assert.Equal("Whack The Mole", play.Scene);
				Assert.Equal(6f, LevelManager.CurrentLevelPlaying);
				Assert.Equal(2, LevelManager.InGemorCrystalMode);
			}
		}

		[Fact]
		public void GemAndCrystalSlotsShowOnlyOnPassedLevelsOfTheirRanges()
		{
			using (var play = new Play(("CurrentLevelToPass", 16), ("BlackHolesPassed", 1)))
			{
				play.Do("wait 5");
				// Slots show on passed levels 5 through 14, but not on 4 or 15; back closes each
				// card before the next tap.
				foreach (var (level, slots) in new[] { (4, false), (5, true), (14, true), (15, false) })
				{
					play.Do("tap " + level, "wait 1");
					Assert.Equal(slots, Card.MostraGem.transform.parent.gameObject.activeSelf);
					Assert.Equal(slots, Card.MostraCrystal.transform.parent.gameObject.activeSelf);
					play.Do("back", "wait 1");
				}
				Assert.False(Click.InOverMenu);
			}
			using (var play = new Play(("CurrentLevelToPass", 5)))
			{
				// Level 5 is the one to pass, so its card shows no slots, and tapping tile 4 while
				// that card is open leaves the card on level 5.
				play.Do("wait 5", "tap 5", "wait 1");
				Assert.False(Card.MostraGem.transform.parent.gameObject.activeSelf);
				play.Do("tap 4", "wait 1");
				Assert.Contains("text Level: Level 5", play.Look());
			}
		}

		[Fact]
		public void GateVanishesWithEnoughGemsAndCrystalsElseOnlyThePaidButton()
		{
			using (var play = new Play(("CurrentLevelToPass", 11), ("TotalGems", 3), ("TotalCrystals", 3)))
			{
				// Three gems and three crystals are enough for gate 1, so there is no paid button
				// and Vanish Normal passes the gate.
				play.Do("wait 5", "tap BlackHole1", "wait 1");
				var seen = play.Look();
				Assert.Contains("text Gems: 3", seen);
				Assert.Contains("text Crystals (1): 3", seen);
				Assert.DoesNotContain(seen, l => l.Contains("Vanish In-App"));
				play.Do("tap Vanish Normal", "wait 3");
				Assert.Equal(1, PlayerPrefs.GetInt("BlackHolesPassed", 0));
				Assert.Contains("achievement: achievement_vanish_black_hole_1", play.Printed);
				// The Level Menu scene loads twice, once at launch and again after the gate
				// vanishes, which opens tile 11.
				Assert.Equal(2, play.Printed.Count(l => l == "scene: Level Menu"));
				Assert.True(Tile(11).activeSelf);
				Assert.False(Manager.AllBlackHoles[0].activeSelf);
			}
			using (var play = new Play(("CurrentLevelToPass", 11), ("TotalGems", 2), ("TotalCrystals", 3)))
			{
				// One gem short, only Vanish In-App shows, and the unpaid store leaves
				// BlackHolesPassed at 0.
				play.Do("wait 5", "tap BlackHole1", "wait 1");
				Assert.Null(GameObject.Find("Vanish Normal"));
				play.Do("tap Vanish In-App", "wait 3");
				Assert.Contains("store: BlackHole1 unpaid", play.Printed);
				Assert.Equal(0, PlayerPrefs.GetInt("BlackHolesPassed", 0));
				play.Do("tap Close", "wait 1");
				Assert.Null(GameObject.Find("BlackHolePass(Clone)"));
				Assert.False(Click.InOverMenu);
			}
			using (var play = new Play(("CurrentLevelToPass", 26), ("BlackHolesPassed", 1), ("TotalGems", 11), ("TotalCrystals", 12)))
			{
				// At gate 2 the crystal line reads 13 against the 12 held, drawn with red 255, and
				// Vanish Normal is absent.
				play.Do("wait 5", "tap BlackHole2", "wait 1");
				var seen = play.Look();
				Assert.Contains("text Gems: 11", seen);
				Assert.Contains("text Crystals: 13", seen);
				Assert.Equal(255, ((Color32)GameObject.Find("Crystals").GetComponent<TextMesh>().color).r);
				Assert.Null(GameObject.Find("Vanish Normal"));
			}
		}

		[Fact]
		public void OptionsRetitleTheMapAndSoundTogglesTheListener()
		{
			using (var play = new Play(("CurrentLevelToPass", 16), ("BlackHolesPassed", 1), ("Language", "English")))
			{
				// PT saves Portuguese and retitles the map at once, the Coming Soon sign included;
				// EN switches it back.
				play.Do("wait 5", "tap Options", "wait 1", "tap PT", "wait 1");
				Assert.Equal("Portuguese", PlayerPrefs.GetString("Language"));
				var seen = play.Look();
				Assert.Contains("text Level: Chefe", seen);
				Assert.Contains("text Text: Idioma", seen);
				Assert.Equal("Em breve...", Manager.ComingSoon.transform.Find("Text").GetComponent<TextMesh>().text);
				play.Do("tap EN", "wait 1", "tap OptionsPopUp", "wait 1");
				Assert.Contains("text Level: Boss", play.Look());
				Assert.Equal("English", PlayerPrefs.GetString("Language"));

				// Turning sound off writes SoundOn 0 and pauses the AudioListener.
				play.Do("tap Sound", "wait 1");
				Assert.Equal(0, PlayerPrefs.GetInt("SoundOn", 1));
				Assert.True(AudioListener.pause);
				// While tile 2's card is open the Sound tap changes nothing; after Close, the next
				// tap turns sound back on.
				play.Do("tap 2", "wait 1", "tap Sound", "wait 1");
				Assert.Equal(0, PlayerPrefs.GetInt("SoundOn", 1));
				play.Do("tap Close", "wait 1", "tap Sound", "wait 1");
				Assert.Equal(1, PlayerPrefs.GetInt("SoundOn", 0));
				Assert.False(AudioListener.pause);
			}
		}

		// A hammer worn out just now: HammerEx 0 with the recovery clock saved this second.
		static (string, object)[] HammerDown(params (string, object)[] more)
		{
			// HammerRecover 1800 s is thirty minutes, so the timer read moments later starts with
			// 29:.
			var now = DateTime.Now;
			return new (string, object)[] { ("CurrentLevelToPass", 4), ("HammerEx", 0), ("HammerRecover", 1800f),
				("RecoverYear", now.Year), ("RecoverMonth", now.Month), ("RecoverDay", now.Day),
				("RecoverHour", now.Hour), ("RecoverMinutes", now.Minute), ("RecoverSeconds", now.Second) }.Concat(more).ToArray();
		}

		[Fact]
		public void WornHammerShowsTheBalloonAndItsTimerLeadsToTheBlacksmith()
		{
			using (var play = new Play(HammerDown()))
			{
				// With a worn hammer, Nexttry keeps the player on the Level Menu and raises the
				// balloon instead of loading a level.
				play.Do("wait 5", "tap 3", "wait 1", "tap Nexttry", "wait 5");
				Assert.Equal("Level Menu", play.Scene);
				Assert.Null(GameObject.Find("GameOver(Clone)"));
				Assert.True(Tutorials.HammerExTutorial);
				Assert.Contains("text Text: Hammer Down!\\nGo help The Blacksmith!", play.Look());
				// While HammerExTutorial is set, tapping a tile opens no card.
				play.Do("tap 2", "wait 1");
				Assert.Null(GameObject.Find("GameOver(Clone)"));
				Assert.StartsWith("29:", GameObject.Find("Timer").GetComponent<TextMesh>().text);

				// ExButton goes to the Bazar with GOTONEXTSCENE 2 and Level Menu as
				// ListaEcrans.Peek(), and HammerEx stays at 0.
				play.Do("tap ExButton", "wait 1");
				Assert.Equal("Bazar", play.Scene);
				Assert.Equal(2, MiniFakeLoading.GOTONEXTSCENE);
				Assert.Equal("Level Menu", oClick.ListaEcrans.Peek());
				Assert.Equal(0, PlayerPrefs.GetInt("HammerEx", -1));
			}
			using (var play = new Play(HammerDown()))
			{
				// Tapping the balloon clears HammerExTutorial, after which tile 2 opens its card.
				play.Do("wait 5", "tap 3", "wait 1", "tap Nexttry", "wait 5", "tap TutorialHammerEx(Clone)", "wait 1");
				Assert.False(Tutorials.HammerExTutorial);
				play.Do("tap 2", "wait 1");
				Assert.NotNull(GameObject.Find("GameOver(Clone)"));
			}
		}

		[Fact]
		public void ToolSlotLeadsToTheSalesmanOnlyWhenNotFull()
		{
			using (var play = new Play(("CurrentLevelToPass", 26), ("ToolsDiscovered", 2), ("Tool1", 2), ("Tool2", 2f)))
			{
				// With Tool2 at 2 and Tool1 at 2, neither slot leaves the Level Menu or opens a
				// menu.
				play.Do("wait 5", "tap Tool2", "tap Tool1", "wait 2");
				Assert.Equal("Level Menu", play.Scene);
				Assert.False(Click.InOverMenu);
			}
			using (var play = new Play(("CurrentLevelToPass", 26), ("ToolsDiscovered", 2), ("Tool1", 2), ("Tool2", 1.5f)))
			{
				// With Tool2 at 1.5, its slot sends the player to the Bazar with Scening 3 and the
				// Tool1BUY offer active.
				play.Do("wait 5", "tap Tool2", "wait 2");
				Assert.Equal("Bazar", play.Scene);
				Assert.Equal(3, Click.Scening);
				Assert.True(GameObject.Find("Tool1BUY").activeInHierarchy);
			}
		}
	}
}
