/*
 * Connects to Google Play services on start and, once a player is connected, re-sends achievement
 * unlocks derived from progress counters stored in PlayerPrefs. Start subscribes the handlers
 * before calling Connect, and OnDestroy removes the same handlers from the static events.
 */
using UnityEngine;
using Utils;


public class Login : MonoBehaviour {
    // Use this for initialization
    void Start () {

        GooglePlayConnection.ActionPlayerConnected += OnPlayerConnected;
        GooglePlayConnection.ActionPlayerDisconnected += OnPlayerDisconnected;
        GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;
        SA_Singleton<GooglePlayConnection>.Instance.Connect();

        // If the state is already connected after Connect, the handler is called directly so the
        // achievement sync runs without waiting for the event.
        if(GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED) {
            OnPlayerConnected();
        }
    }

    /// <summary>
    /// Achievements are derived from persisted counters: level 15 and 30 for the area bosses, 1 and
    /// 2 black holes, 1 and 10 ad heals, 10 tools, 1000 bananas and 1000 moles. The comeback flag
    /// must equal exactly 1, and missing keys read as 0, so a fresh install unlocks nothing.
    /// </summary>
    void OnPlayerConnected() {
        MiniAchievements.DoAchievement("achievement_google_play_login");

        // A stored CurrentLevelToPass of 20 passes this check but not the 30 one, so only the area
        // 1 boss achievement is sent.
        if (PlayerPrefs.GetInt("CurrentLevelToPass", 0) >= 15) {
            MiniAchievements.DoAchievement("achievement_area_1_boss_completed");
        }

        if (PlayerPrefs.GetInt("CurrentLevelToPass", 0) >= 30) {
            MiniAchievements.DoAchievement("achievement_area_2_boss_completed");
        }

        if (PlayerPrefs.GetInt("BlackHolesPassed", 0) >= 1) {
            MiniAchievements.DoAchievement("achievement_vanish_black_hole_1");
        }

        if (PlayerPrefs.GetInt("BlackHolesPassed", 0) >= 2) {
            MiniAchievements.DoAchievement("achievement_vanish_black_hole_2");
        }

        if (PlayerPrefs.GetInt("Ad_heal", 0) >= 1) {
            MiniAchievements.DoAchievement("achievement_ad_heal");
        }

        if (PlayerPrefs.GetInt("Ad_heal", 0) >= 10) {
            MiniAchievements.DoAchievement("achievement_love_to_ad_heals");
        }

        if (PlayerPrefs.GetInt("ToolsBought", 0) >= 10) {
            MiniAchievements.DoAchievement("achievement_buy_10_power_ups");
        }

        if (PlayerPrefs.GetInt("TotalBananasCaught", 0) >= 1000) {
            MiniAchievements.DoAchievement("achievement_catch_1000_bananas");
        }

        if (PlayerPrefs.GetInt("TotalMolesWhacked", 0) >= 1000) {
            MiniAchievements.DoAchievement("achievement_whack_1000_moles");
        }

        if (PlayerPrefs.GetInt("TotalMolesWhacked", 0) >= 1000) {
            MiniAchievements.DoAchievement("achievement_whack_1000_moles");
        }

        if (PlayerPrefs.GetInt("Comeback", 0) == 1) {
            MiniAchievements.DoAchievement("achievement_comeback");
        }
    }

    void OnPlayerDisconnected() {
    }


    void ActionConnectionResultReceived(GooglePlayConnectionResult result) {
        if (result.IsSuccess) {
        }
    }


    void OnDestroy() {
        // Handlers are removed only while the singleton is still alive, so the static events keep
        // no delegates pointing at this destroyed component.
        if (!SA_Singleton<GooglePlayConnection>.IsDestroyed) {
            GooglePlayConnection.ActionPlayerConnected -= OnPlayerConnected;
            GooglePlayConnection.ActionPlayerDisconnected -= OnPlayerDisconnected;

            GooglePlayConnection.ActionConnectionResultReceived -= ActionConnectionResultReceived;
        }
    }
}
