/*
 * Drives the bazaar hub through scripted Play sessions. Each test seeds PlayerPrefs through the
 * Play constructor, usually reaches the Bazar scene by the Bazar helper, then sends taps, waits
 * and back presses with Do. It then asserts on scene objects, saved prefs, the oClick screen
 * history and the lines Play printed. The small readers below find objects by name, so Text and
 * Click end in a null reference when the object is gone. SavedAt stamps the hammer recovery clock
 * so a test can choose how long ago the wear was last checked.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
	// The first visit, the hub and back, the blacksmith, the ad heal, the salesman, in-app, options.
	public class BazarTests
	{
		// Saved progress starts in the Level Menu, whose Bazar button pushes "Level Menu" on the
		// history and has MiniFakeLoading load "Bazar". That scene is built
		// elsewhere, so the tests take those two steps themselves.
		static Play Bazar(params (string, object)[] prefs)
		{
			// Four seconds let the launch settle first. The history push has to come before
			// LoadScene so that a back press in the hub has Level Menu to return to.
			var play = new Play(prefs).Do("wait 4");
			oClick.ListaEcrans.Push("Level Menu");
			SceneManager.LoadScene("Bazar");
			// The short wait lets the scene swap requested above happen at the end of a frame and
			// lets the new objects start.
			return play.Do("wait 0.1");
		}

		// The time HUDManager saved when the hammer wear was last looked at.
		static (string, object)[] SavedAt(DateTime at, params (string, object)[] prefs)
		{
			// The six Recover fields follow the caller's prefs. For example,
			// DateTime.Now.AddSeconds(-100) makes a stamp 100 s old, so the blacksmith test
			// expects about 500 of 600 recovery seconds left.
			return prefs.Concat(new (string, object)[] { ("RecoverYear", at.Year), ("RecoverMonth", at.Month), ("RecoverDay", at.Day),
				("RecoverHour", at.Hour), ("RecoverMinutes", at.Minute), ("RecoverSeconds", at.Second) }).ToArray();
		}

		static bool Shown(string name) { return GameObject.Find(name) != null; }

		static string Text(string path)
		{
			// A split count of 2 keeps everything after the first slash as one child path. So
			// "Tool1/Counter/Tool1 Amount" finds Tool1 and then asks its transform for
			// "Counter/Tool1 Amount". A name with no slash reads the TextMesh on the found object
			// itself.
			string[] parts = path.Split(new[] { '/' }, 2);
			var go = GameObject.Find(parts[0]);
			return (parts.Length > 1 ? go.transform.Find(parts[1]).gameObject : go).GetComponent<TextMesh>().text;
		}

		/// <summary>
		/// Reads 0 when no total is saved yet.
		/// </summary>
		static int Bananas { get { return PlayerPrefs.GetInt("TotalBananas", 0); } }

		static oClick Click { get { return GameObject.Find("HUDS").GetComponent<oClick>(); } }

		/// <summary>
		/// The tests read this clip as "Error" after a refused purchase or fix.
		/// </summary>
		static string Played { get { return Click.GetComponent<AudioSource>().clip.name; } }

		/// <summary>
		/// The tests expect this enabled after a refusal for lack of bananas and disabled after a
		/// refusal because the stock is full.
		/// </summary>
		static bool RedBanana { get { return GameObject.Find("text_bananas (2)").GetComponent<MiniRedBanana>().enabled; } }

		/// <summary>
		/// Newest first, as the asserts expect: after entering the blacksmith it reads Bazar, then
		/// Level Menu.
		/// </summary>
		static string[] History { get { return oClick.ListaEcrans.ToArray().Select(o => o.ToString()).ToArray(); } }

		static string View
		{
			// Single throws unless exactly one of the three views is shown, so every read also
			// checks that a switch hid the old view.
			get { return new[] { "BazarScene", "BlacksmithScene", "SalesmanScene" }.Single(Shown); }
		}

		[Fact]
		public void FirstVisitShutsTheShopsRemovesTheHudAndWelcomesIntoTheTutorial()
		{
			// With no saved progress the launch ends in the Bazar with no HUD, no restore button
			// and shop buttons whose colliders are off.
			using (var play = new Play())
			{
				play.Do("wait 4");
				Assert.Equal("Bazar", play.Scene);
				Assert.False(Shown("HUDS"));
				Assert.False(Shown("RestoreInApps"));
				Assert.False(GameObject.Find("BlackSmithButton").GetComponent<BoxCollider2D>().enabled);
				Assert.False(GameObject.Find("SalesManButton").GetComponent<BoxCollider2D>().enabled);
				// A tap on an object with nothing enabled to hit is expected to throw
				// ArgumentException from Do rather than be ignored.
				Assert.Throws<ArgumentException>(() => play.Do("tap BlackSmithButton"));
				// Some 9.6 s after launch, the welcome hands over to Whack The Mole at level 0,
				// the tutorial.
				play.Do("wait 5.6");
				Assert.Equal("Whack The Mole", play.Scene);
				Assert.Equal(0f, LevelManager.CurrentLevelPlaying);
			}
		}

		[Fact]
		public void HubSwitchesViewsThroughTheFakeLoadingAndBackWalksTheHistory()
		{
			// BlackSmithTutorial 1 marks the blacksmith tutorial as seen, so only the view switch
			// is observed.
			using (var play = Bazar(("CurrentLevelToPass", 3), ("BlackSmithTutorial", 1)))
			{
				// At 0.3 s the FakeLoading cover is up and the hub is still the shown view.
				play.Do("tap BlackSmithButton", "wait 0.3");
				Assert.True(Shown("FakeLoading"));
				Assert.Equal("BazarScene", View);
				// While the loading runs, Escape and a second shop are ignored.
				play.Do("back", "tap SalesManButton", "wait 0.7");
				Assert.False(Shown("FakeLoading"));
				Assert.Equal("BlacksmithScene", View);
				// GOTONEXTSCENE is back at 0 once the loading ends, and the view is the
				// blacksmith's, so the SalesManButton tap during the loading queued no second
				// switch.
				Assert.Equal(0, MiniFakeLoading.GOTONEXTSCENE);
				Assert.Equal("BgBlackSmith", GameObject.Find("HUDManager").GetComponent<AudioSource>().clip.name);
				Assert.Equal(new[] { "Bazar", "Level Menu" }, History);

				// Bazar from inside a shop pushes that shop, so back returns to it. Two backs
				// later, only Level Menu is left on the history.
				play.Do("tap Bazar", "wait 1");
				Assert.Equal("BazarScene", View);
				Assert.Equal("BgBazar", GameObject.Find("HUDManager").GetComponent<AudioSource>().clip.name);
				play.Do("back", "wait 1");
				Assert.Equal("BlacksmithScene", View);
				play.Do("back", "wait 1", "tap SalesManButton", "wait 1");
				Assert.Equal("SalesmanScene", View);
				play.Do("back", "wait 1");
				Assert.Equal("BazarScene", View);
				Assert.Equal(new[] { "Level Menu" }, History);

				// With only Level Menu left, the hub's Bazar button leaves the scene for it.
				play.Do("tap Bazar", "wait 1");
				Assert.Equal("Level Menu", play.Scene);
			}
		}

		[Fact]
		public void ToolSlotsLeadToTheSalesmanAndTheHammerTimerToTheBlacksmith()
		{
			// The hammer is exhausted with a fresh stamp and Tool1 holds one item. The test
			// expects Tool2's slot to keep the hub while Tool1's slot opens the salesman.
			using (var play = Bazar(SavedAt(DateTime.Now, ("CurrentLevelToPass", 3), ("ToolsDiscovered", 2), ("Tool1", 1), ("Tool2", 2f),
				("HammerEx", 0), ("HammerRecover", 600f))))
			{
				play.Do("tap Tool2", "wait 1");
				Assert.Equal("BazarScene", View);
				play.Do("tap Tool1", "wait 1");
				Assert.Equal("SalesmanScene", View);
				// The exhaustion button in the salesman opens the blacksmith. A hammer that is not
				// exhausted here skips its tutorial and leaves the pref at 0, and the history
				// grows to three entries.
				play.Do("tap ExButton", "wait 1");
				Assert.Equal("BlacksmithScene", View);
				Assert.False(Shown("TutorialBlackSmith"));
				Assert.Equal(0, PlayerPrefs.GetInt("BlackSmithTutorial", 0));
				Assert.Equal(new[] { "SalesMan", "Bazar", "Level Menu" }, History);
				play.Do("back", "wait 1");
				Assert.Equal("SalesmanScene", View);
				// Two backs take SalesMan and Bazar off the history, and the back at the bottom
				// leaves for the Level Menu.
				play.Do("back", "wait 1", "back", "wait 1");
				Assert.Equal("Level Menu", play.Scene);
			}
		}

		[Fact]
		public void MinionsWalkTheMarketAndTheBlacksmithChatsWhenIdle()
		{
			using (var play = Bazar(("CurrentLevelToPass", 3), ("BlackSmithTutorial", 1)))
			{
				// Three seconds let walkers appear. Distinct and OrderBy make the name check hold
				// however many of each kind walk and in whatever order they are found.
				play.Do("wait 3");
				var walkers = GameObject.Find("Minions").GetComponentsInChildren<MiniWalkingMinions>().Select(w => w.gameObject).ToList();
				Assert.Equal(new[] { "Minion1 - SalesMan(Clone)", "Minion2 - BlackSmith(Clone)", "Minion3 - Casa(Clone)", "Minion4 - Ver Mar(Clone)" },
					walkers.Select(w => w.name).Distinct().OrderBy(n => n));
				Assert.Contains(walkers, w => w.transform.Find("Body").GetComponent<SpriteRenderer>().sprite.name == "StopBack");
				play.Do("tap BlackSmithButton", "wait 1");
				// Each walker is expected to compare equal to null once the blacksmith view
				// replaces the market.
				Assert.All(walkers, w => Assert.True(w == null));
				// After ten idle seconds in the blacksmith, an idle chat clip plays and the mouth
				// animator sits in its Mouth state.
				play.Do("wait 10");
				var smith = GameObject.Find("BlackSmith");
				Assert.StartsWith("BlackSmithIdle", smith.GetComponent<AudioSource>().clip.name);
				Assert.True(smith.transform.Find("Mouth").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Mouth"));
			}
		}

		[Fact]
		public void BlacksmithShowsTheClockAndEachAnvilTapTakesTenSecondsAndEverySecondBanana()
		{
			// A stamp 100 s old with 600 s to recover leaves about 499 s. The clock shows whole
			// minutes and seconds, so 499 gives 8 and 19, "08:19".
			using (var play = Bazar(SavedAt(DateTime.Now.AddSeconds(-100), ("CurrentLevelToPass", 3), ("HammerEx", 0), ("HammerRecover", 600f), ("TotalBananas", 3))))
			{
				float left = PlayerPrefs.GetFloat("HammerRecover", 0);
				Assert.InRange(left, 498f, 500f);
				Assert.Equal(((int)left / 60).ToString("00") + ":" + ((int)left % 60).ToString("00"), Text("ExhaustionTimer"));

				// With HammerEx 0, the exhaustion button opens the blacksmith and, the first time,
				// its tutorial, which saves BlackSmithTutorial 1.
				play.Do("tap ExButton", "wait 1");
				Assert.True(Shown("TutorialBlackSmith"));
				Assert.Equal(1, PlayerPrefs.GetInt("BlackSmithTutorial", 0));
				play.Do("wait 2.5");
				Assert.Equal("Bananas\nwould help!!!", Text("TutorialBlackSmith/Text"));
				play.Do("tap TutorialBlackSmith");
				Assert.False(Shown("TutorialBlackSmith"));

				left = PlayerPrefs.GetFloat("HammerRecover", 0);
				// Four anvil taps take 10 s each, 40 in all. The bound also subtracts 8 frames of
				// Engine.Step for the clock's own countdown while the taps run. Every second tap
				// costs a banana, so 3 goes to 1 with two MinusBanana effects.
				play.Do("tap FixHammerClick", "tap FixHammerClick", "tap FixHammerClick", "tap FixHammerClick");
				Assert.InRange(PlayerPrefs.GetFloat("HammerRecover", 0), left - 40 - 8 * Engine.Step - 0.01f, left - 40 - 8 * Engine.Step + 0.01f);
				Assert.Equal(1, Bananas);
				Assert.Equal("1", Text("text_bananas"));
				Assert.Equal(2, Engine.Objects().Count(go => go.name == "MinusBanana(Clone)"));

				// The sixth tap spends the last banana. The seventh finds none: it plays Error,
				// raises the red warning and takes no 10 s, so only 2 frames of countdown pass.
				play.Do("tap FixHammerClick", "tap FixHammerClick");
				Assert.Equal(0, Bananas);
				left = PlayerPrefs.GetFloat("HammerRecover", 0);
				play.Do("tap FixHammerClick");
				Assert.Equal("Error", Played);
				Assert.True(RedBanana);
				Assert.Equal(left - 2 * Engine.Step, PlayerPrefs.GetFloat("HammerRecover", 0), 3);
			}
		}

		[Fact]
		public void FromLevel14EveryTapCostsAndEnoughTimeAwayHealsTheHammer()
		{
			using (var play = Bazar(SavedAt(DateTime.Now, ("CurrentLevelToPass", 14), ("HammerEx", 0), ("HammerRecover", 600f), ("TotalBananas", 5), ("BlackSmithTutorial", 1))))
			{
				// From level 14 every tap costs a banana, so two taps take 5 to 3 and leave two
				// MinusBanana effects.
				play.Do("tap BlackSmithButton", "wait 1", "tap FixHammerClick", "tap FixHammerClick");
				Assert.Equal(3, Bananas);
				Assert.Equal(2, Engine.Objects().Count(go => go.name == "MinusBanana(Clone)"));
			}
			// Eleven minutes away, 660 s, exceed the 600 s left. Entering the hub therefore heals
			// at once: HammerEx 1000, HammerRecover 0, no exhaustion button and a Time Heal line.
			using (var play = Bazar(SavedAt(DateTime.Now.AddMinutes(-11), ("CurrentLevelToPass", 3), ("HammerEx", 0), ("HammerRecover", 600f))))
			{
				Assert.Equal(1000, PlayerPrefs.GetInt("HammerEx", 0));
				Assert.Equal(0f, PlayerPrefs.GetFloat("HammerRecover", -1));
				Assert.False(Shown("ExButton"));
				Assert.Contains("analytics: Hammer Heal {Method: Time Heal}", play.Printed);
			}
			// A few uses left after an earlier heal (HammerRecover 0): worn, not exhausted.
			using (var play = Bazar(SavedAt(DateTime.Now, ("CurrentLevelToPass", 3), ("HammerEx", 10), ("HammerRecover", 0f))))
			{
				play.Do("wait 1");
				// The count stays 10 and no Time Heal is printed, so a zero recovery clock alone
				// is not taken as a finished heal.
				Assert.Equal(10, PlayerPrefs.GetInt("HammerEx", 0));
				Assert.DoesNotContain("analytics: Hammer Heal {Method: Time Heal}", play.Printed);
			}
		}

		[Fact]
		public void WatchingAnAdHealsTheHammerAndCountsUpAHundredBananas()
		{
			using (var play = Bazar(SavedAt(DateTime.Now, ("CurrentLevelToPass", 3), ("HammerEx", 0), ("HammerRecover", 600f), ("TotalBananas", 50), ("BlackSmithTutorial", 1))))
			{
				// The tap alone, with no wait, is expected to show the ad, count Ad_heal, restore
				// the hammer and add 100 to the saved 50.
				play.Do("tap BlackSmithButton", "wait 1", "tap PublicidadeReward");
				Assert.Contains("ad shown", play.Printed);
				Assert.Equal(1, PlayerPrefs.GetInt("Ad_heal", 0));
				Assert.Equal(1000, PlayerPrefs.GetInt("HammerEx", 0));
				Assert.Equal(0f, PlayerPrefs.GetFloat("HammerRecover", -1));
				Assert.Equal(150, Bananas);
				Assert.Contains("achievement: achievement_ad_heal", play.Printed);
				Assert.Contains("analytics: Hammer Heal {Method: Video Heal}", play.Printed);
				Assert.False(Shown("ExButton"));
				// The saved total is already 150 while the counter still reads 50 beside "+100".
				// After 4.5 s the count-up reaches 150 and MiniPlusBananas has disabled itself.
				Assert.Equal("50", Text("text_bananas"));
				Assert.Equal("+100", Text("plus_text_bananas/plus"));
				play.Do("wait 4.5");
				Assert.Equal("150", Text("text_bananas"));
				Assert.False(GameObject.Find("plus_text_bananas").GetComponent<MiniPlusBananas>().enabled);
			}
		}

		[Fact]
		public void OfflineTheRewardAsksToCheckTheConnectionAndTheNextHealSaysSo()
		{
			// The variable is expected to be checked at each reward tap, since clearing it
			// mid-session lets the second tap succeed.
			Environment.SetEnvironmentVariable("ADS_OFFLINE", "1");
			using (var play = Bazar(SavedAt(DateTime.Now, ("CurrentLevelToPass", 3), ("HammerEx", 0), ("HammerRecover", 600f), ("BlackSmithTutorial", 1))))
			{
				play.Do("tap BlackSmithButton", "wait 1", "tap PublicidadeReward", "wait 4");
				// Offline, the wait lets the no-net message appear. PlayerSawNoNetMessage records
				// it, and the hammer stays at 0.
				Assert.Equal(1, PlayerPrefs.GetInt("PlayerSawNoNetMessage", 0));
				Assert.Equal("Please Check\nInternet Connection", Text("TutorialRight(Clone)/Text"));
				Assert.Equal(0, PlayerPrefs.GetInt("HammerEx", -1));
				Assert.DoesNotContain("ad shown", play.Printed);

				Environment.SetEnvironmentVariable("ADS_OFFLINE", null);
				// The next successful heal logs the After No Net method and sets the flag back to
				// 0; the default of 1 in the read shows the key really holds 0.
				play.Do("tap PublicidadeReward");
				Assert.Contains("analytics: Hammer Heal {Method: Video Heal After No Net}", play.Printed);
				Assert.Equal(0, PlayerPrefs.GetInt("PlayerSawNoNetMessage", 1));
			}
		}

		[Fact]
		public void SalesmanSellsPowerUpsForBananas()
		{
			// Tool1 costs 500 (1300 to 800), and it is the tenth power-up, which prints the
			// achievement. Tool2 then costs 777 (800 to 23) and rises by 0.5 to 2, where its
			// description reads Max.
			using (var play = Bazar(("CurrentLevelToPass", 3), ("ToolsDiscovered", 4), ("TotalBananas", 1300), ("Tool2", 1.5f), ("ToolsBought", 9)))
			{
				play.Do("tap SalesManButton", "wait 1", "tap Tool1BUY");
				Assert.Equal(800, Bananas);
				Assert.Equal(1, PlayerPrefs.GetInt("Tool1", 0));
				Assert.Equal("1", Text("Tool1/Counter/Tool1 Amount"));
				Assert.Equal(10, PlayerPrefs.GetInt("ToolsBought", 0));
				Assert.Contains("achievement: achievement_buy_10_power_ups", play.Printed);
				// The counter's CurrentBananas already matches the new total, with no count-up
				// pending.
				Assert.Equal(800, GameObject.Find("plus_text_bananas").GetComponent<MiniPlusBananas>().CurrentBananas);

				play.Do("tap Tool2BUY");
				Assert.Equal(23, Bananas);
				Assert.Equal(2f, PlayerPrefs.GetFloat("Tool2", 0));
				Assert.Equal("Max", Text("Tool2BUY/Price/Tool2Description"));
				// text_bananas (2) is the salesman's counter, updated to the same 23.
				Assert.Equal("23", Text("text_bananas (2)"));
			}
		}

		[Fact]
		public void AFullStockOrTooFewBananasIsRefused()
		{
			// Tool3 at 2 is treated as full, so its refusal plays Error without the red warning.
			// Tool4 costs more than 350, so its refusal shows the warning and spends nothing.
			using (var play = Bazar(("CurrentLevelToPass", 3), ("ToolsDiscovered", 4), ("TotalBananas", 350), ("Tool3", 2)))
			{
				play.Do("tap SalesManButton", "wait 1", "tap Tool3BUY");
				Assert.Equal("Error", Played);
				Assert.False(RedBanana);
				play.Do("tap Tool4BUY");
				Assert.Equal("Error", Played);
				Assert.True(RedBanana);
				Assert.Equal(350, Bananas);
				Assert.Equal(0, PlayerPrefs.GetInt("Tool4", 0));
			}
		}

		[Fact]
		public void BananaPacksRemoveAdsAndRestoreAskTheStoreWhichAnswersUnpaid()
		{
			using (var play = Bazar(("CurrentLevelToPass", 3), ("TotalBananas", 100)))
			{
				play.Do("tap SalesManButton", "wait 1", "tap MoreBananas", "wait 0.1");
				// After the 0.1 s wait the three pack prices are filled in, and opening the list
				// prints the check-prices achievement.
				Assert.Equal(new[] { "$0.99", "$4.99", "$19.99" }, new[] { Text("Price1"), Text("Price2"), Text("Price3") });
				Assert.Contains("achievement: achievement_check_the_prices", play.Printed);
				// Every purchase in this test is answered unpaid: a store line is printed and
				// nothing is granted, and Close removes the pack list.
				play.Do("tap BUY_IN_APP2", "tap Close");
				Assert.Contains("store: buybananas2 unpaid", play.Printed);
				Assert.Equal(100, Bananas);
				Assert.False(Shown("BuyBananas(Clone)"));

				play.Do("tap Bazar", "wait 1", "tap RestoreInApps");
				// Restoring with nothing owned reports '0' Products. Tapping the popup closes it
				// before the blacksmith is opened.
				Assert.Equal("'0' Products\nRestored", Text("InAppsRestore(Clone)/TextMessage (1)"));
				play.Do("tap InAppsRestore(Clone)", "tap BlackSmithButton", "wait 1", "tap BUY_HAMMER", "wait 0.1");
				Assert.Equal("$1.99", Text("RemoveAdsPopUp(Clone)/BUY_RemoveAds/Price"));
				// The remove-ads offer is also answered unpaid, so RemoveAdsAndHammerBroken stays
				// 0 and the popup closes.
				play.Do("tap BUY_RemoveAds", "tap RemoveAds");
				Assert.Contains("store: removeads unpaid", play.Printed);
				Assert.Equal(0, PlayerPrefs.GetInt("RemoveAdsAndHammerBroken", 0));
				Assert.False(Shown("RemoveAdsPopUp(Clone)"));
			}
		}

		[Fact]
		public void APackNearTheBananaCapIsRefusedAndRestoreCountsWhatTheStoreOwns()
		{
			using (var play = Bazar(("CurrentLevelToPass", 3), ("TotalBananas", 996000)))
			{
				// OwnForTests marks one banana pack and one black hole as owned for the later
				// Restore.
				BillingStore.OwnForTests("buybananas1", "BlackHole1");
				// At 996000 bananas, pack 2 is refused with Error and the red warning before any
				// store line, while pack 1 still reaches the store.
				play.Do("tap SalesManButton", "wait 1", "tap MoreBananas", "tap BUY_IN_APP2");
				Assert.Equal("Error", Played);
				Assert.True(RedBanana);
				Assert.DoesNotContain(play.Printed, l => l.StartsWith("store: buybananas2"));
				play.Do("tap BUY_IN_APP1");
				Assert.Contains("store: buybananas1 unpaid", play.Printed);

				play.Do("tap Close", "tap Bazar", "wait 1", "tap RestoreInApps");
				// Restore counts each owned product: the banana pack adds 500 (996000 to 996500)
				// and the black hole adds 1 to BlackHolesPassed.
				Assert.Equal("'1' Bananas\nRestored\n\n'1' Blackholes\nRestored", Text("InAppsRestore(Clone)/TextMessage (2)"));
				Assert.Equal(996500, Bananas);
				Assert.Equal(1, PlayerPrefs.GetInt("BlackHolesPassed", 0));
			}
		}

		[Fact]
		public void OptionsSwitchTheLanguageAndSoundTogglesTheListener()
		{
			using (var play = Bazar(("CurrentLevelToPass", 3), ("Language", "English")))
			{
				// PT saves Portuguese and relabels the texts at once, including oClick's lifetime
				// hammer button.
				play.Do("tap Options", "tap PT");
				Assert.Equal("Portuguese", PlayerPrefs.GetString("Language"));
				Assert.Equal("Martelo vitalício ?", Click.LifetimeHammer_Button.text);
				Assert.Equal("Idioma", Text("OptionsMenu(Clone)/Text"));
				// A Sound tap while the options popup covers the screen leaves the listener
				// running.
				play.Do("tap Sound");
				Assert.False(AudioListener.pause);
				play.Do("tap EN", "tap OptionsPopUp");
				Assert.Equal("English", PlayerPrefs.GetString("Language"));
				Assert.Equal("Lifetime Hammer ?", Click.LifetimeHammer_Button.text);
				Assert.False(Shown("OptionsMenu(Clone)"));

				// With the popup closed, Sound toggles. SoundOn 0 pauses the listener and hides
				// the SoundOn icon, and a second tap restores both.
				play.Do("tap Sound");
				Assert.Equal(0, PlayerPrefs.GetInt("SoundOn", 1));
				Assert.True(AudioListener.pause);
				Assert.False(Shown("SoundOn"));
				play.Do("tap Sound");
				Assert.Equal(1, PlayerPrefs.GetInt("SoundOn", 0));
				Assert.False(AudioListener.pause);
			}
			// A fresh session applies the saved language and SoundOn 0 from the start.
			using (var play = Bazar(("CurrentLevelToPass", 3), ("Language", "Portuguese"), ("SoundOn", 0)))
			{
				Assert.Equal("Martelo vitalício ?", Click.LifetimeHammer_Button.text);
				Assert.True(AudioListener.pause);
				Assert.False(Shown("SoundOn"));
			}
		}
	}
}
