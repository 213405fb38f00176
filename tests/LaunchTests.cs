/*
 * Launch tests check which scene the first seconds open and what language gets saved. They also
 * cover which achievements sign-in grants, what a pause reports to analytics, and what the reset
 * and unlock presets leave in the save.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	// Launch, sign-in and achievements, analytics in the first scene, the save presets.
	public class LaunchTests
	{
		[Fact]
		public void FirstLaunchSetsTheSystemLanguageAndOpensTheBazar()
		{
			using (var play = new Play())
			{
				// With no save the game lands in the Bazar within five seconds and stores the
				// device language.
				play.Do("wait 5");
				Assert.Equal("Bazar", play.Scene);
				Assert.Equal(Application.systemLanguage.ToString(), PlayerPrefs.GetString("Language"));
			}
		}

		[Fact]
		public void SavedProgressOpensTheLevelMenuAndKeepsTheLanguage()
		{
			using (var play = new Play(("CurrentLevelToPass", 3), ("Language", "Portuguese")))
			{
				// Saved progress passes through the welvobex scene by three seconds, then reaches
				// the Level Menu a second later.
				play.Do("wait 3");
				Assert.Equal("welvobex", play.Scene);
				play.Do("wait 1");
				Assert.Equal("Level Menu", play.Scene);
				Assert.Equal("Portuguese", PlayerPrefs.GetString("Language"));
			}
		}

		[Fact]
		public void SignInRegrantsSavedProgressAndALaterLaunchTheComeback()
		{
			using (var play = new Play(("CurrentLevelToPass", 15), ("TotalMolesWhacked", 1000)))
			{
				// An achievement done before sign-in is not printed; sign-in then grants the ones
				// level 15 and 1000 moles earned, but not area 2 or comeback.
				MiniAchievements.DoAchievement("achievement_ad_heal");
				play.Do("wait 1");
				Assert.DoesNotContain("achievement: achievement_ad_heal", play.Printed);
				Assert.Contains("achievement: achievement_area_1_boss_completed", play.Printed);
				Assert.Contains("achievement: achievement_whack_1000_moles", play.Printed);
				Assert.DoesNotContain("achievement: achievement_area_2_boss_completed", play.Printed);
				Assert.DoesNotContain("achievement: achievement_comeback", play.Printed);
				// The first launch only sets Comeback to 1; the second launch reads it and grants
				// the achievement.
				Assert.Equal(1, PlayerPrefs.GetInt("Comeback", 0));
			}
			using (var play = new Play(("Comeback", 1)))
			{
				play.Do("wait 1");
				Assert.Contains("achievement: achievement_comeback", play.Printed);
			}
		}

		[Fact]
		public void PauseSendsTheLeaversScreenAndEveryBadLeaverCheck()
		{
			using (var play = new Play())
			{
				play.Do("pause");
				Assert.Contains("analytics: Leavers {LevelLeavers: Cyvatra Intro Menu}", play.Printed);
				Assert.Contains("analytics: Leavers {BadLeavers: Other(GOOD)}", play.Printed);
			}
			// A saved HammerRecover together with level 12 replaces the Other(GOOD) report with
			// the two named bad-leaver checks.
			using (var play = new Play(("HammerRecover", 100f), ("CurrentLevelToPass", 12)))
			{
				play.Do("pause");
				Assert.Contains("analytics: Leavers {BadLeavers: Before Hammer Heal}", play.Printed);
				Assert.Contains("analytics: Leavers {BadLeavers: Before BlackHole1}", play.Printed);
				Assert.DoesNotContain("analytics: Leavers {BadLeavers: Other(GOOD)}", play.Printed);
			}
		}

		[Fact]
		public void ResetWipesTheSaveAndUnlockPresetsIt()
		{
			// Seed 7 with the reset preset empties the save before any wait, so the game opens as
			// on a first launch.
			using (var play = new Play(7, "reset", ("TotalBananas", 5), ("CurrentLevelToPass", 9)))
			{
				Assert.False(PlayerPrefs.HasKey("TotalBananas"));
				play.Do("wait 5");
				Assert.Equal("Bazar", play.Scene);
			}
			// The unlock preset writes level 31, one black hole, 500 bananas, Tool2 as a float 0
			// and Portuguese.
			using (var play = new Play(7, "unlock"))
			{
				Assert.Equal(31, PlayerPrefs.GetInt("CurrentLevelToPass", 0));
				Assert.Equal(1, PlayerPrefs.GetInt("BlackHolesPassed", 0));
				Assert.Equal(500, PlayerPrefs.GetInt("TotalBananas", 0));
				Assert.Equal(0f, PlayerPrefs.GetFloat("Tool2", -1));
				play.Do("wait 5");
				Assert.Equal("Level Menu", play.Scene);
				Assert.Equal("Portuguese", PlayerPrefs.GetString("Language"));
			}
		}
	}
}
