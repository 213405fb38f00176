/*
 * Sends Unity Analytics "Leavers" events each time the app is paused. A "LevelLeavers" value names
 * the scene or, in the game scene, the level, mode and round state. Then one "BadLeavers" value
 * goes out per matching condition read from PlayerPrefs and the game's static state, with
 * "Other(GOOD)" only when none matched.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;

public class MiniAnalyticsLeavers : MonoBehaviour {

	private static bool PausedDuringHammerRecover = false;

	void OnApplicationPause(bool pauseStatus){

		// Only the move into pause reports; resuming sends nothing, and each pause sends a fresh
		// set of events.
		if(pauseStatus == true){
			if(PlayerPrefs.GetFloat("HammerRecover", 0)>0) {
				if(PausedDuringHammerRecover == false){
					PausedDuringHammerRecover = true;
				}
			}

			DoCenas();
		}
	}

	void DoCenas(){

		bool isBadLeaver;

		string endMode;

		Scene scene = SceneManager.GetActiveScene();
		// A scene not matched by this chain sends no LevelLeavers event, though the BadLeavers
		// checks below still run.
		if (scene.name == "Level Menu") {
			
			Analytics.CustomEvent("Leavers", new Dictionary<string, object>
				{
					{"LevelLeavers", ("Level Menu")},
				});

		}else if(SceneManager.GetActiveScene().name == "Bazar"){
			
			Analytics.CustomEvent("Leavers", new Dictionary<string, object>
				{
					{"LevelLeavers", ("Bazar Menu")},
				});

		}else if(SceneManager.GetActiveScene ().name == "welvobex"){

			Analytics.CustomEvent("Leavers", new Dictionary<string, object>
				{
					{"LevelLeavers", ("Cyvatra Intro Menu")},
				});

		}else if(SceneManager.GetActiveScene().name == "Whack The Mole") {
			// The two lessons are levels 0 and 0.5; both are played before CurrentLevelToPass
			// leaves 0, so the level being played tells them apart.
			if(LevelManager.CurrentLevelPlaying == 0){

				Analytics.CustomEvent("Leavers", new Dictionary<string, object>
					{
						{"LevelLeavers", ("Tutorial 1")},
					});
				
			}else if(LevelManager.CurrentLevelPlaying == 0.5f){

				Analytics.CustomEvent("Leavers", new Dictionary<string, object>
				{
					{"LevelLeavers", ("Tutorial 2")},
				});

			}else{

				endMode = string.Empty;

				// The round counts as lost when the score is under the one-star threshold. With
				// Star1Score 1000, a score of 800 gives "losing" and 1000 gives "winning". While
				// the round runs, the label is "not ending".
				if(GameEngine.GameOver == true && HUDManager.SCORE < LevelManager.Star1Score){
					endMode = "losing";
				}else if(GameEngine.GameOver == true && HUDManager.SCORE >= LevelManager.Star1Score){
					endMode = "winning";
				}else if(GameEngine.GameOver == false){
					endMode = "not ending";
				}

				// Mode values 0, 1 and 2 get labels and any other value sends nothing. For
				// example, level 7 in mode 1 after a won round reports "Level 7 Time Attack Mode
				// winning".
				if(LevelManager.InGemorCrystalMode == 0f){
					Analytics.CustomEvent("Leavers", new Dictionary<string, object>
						{
							{"LevelLeavers", "Level " + LevelManager.CurrentLevelPlaying + " Normal Mode " + endMode},
						});
				}else if(LevelManager.InGemorCrystalMode == 1f){
					Analytics.CustomEvent("Leavers", new Dictionary<string, object>
						{
							{"LevelLeavers", "Level " + LevelManager.CurrentLevelPlaying + " Time Attack Mode " + endMode},
						});
				}else if(LevelManager.InGemorCrystalMode == 2f){
					Analytics.CustomEvent("Leavers", new Dictionary<string, object>
						{
							{"LevelLeavers", "Level " + LevelManager.CurrentLevelPlaying + " Challenge Mode " + endMode},
						});
				}

			}
		}


		// The checks below are independent, so one pause can send several BadLeavers events; this
		// flag only records whether any was sent.
		isBadLeaver = false;


		if(PlayerPrefs.GetFloat("HammerRecover", 0)>0) {
			Analytics.CustomEvent("Leavers", new Dictionary<string, object>
				{
					{"BadLeavers", ("Before Hammer Heal")},
				});
			isBadLeaver = true;
		}


		// Progress past level 10 with no black hole passed, or past 25 with exactly one passed.
		// The two need different BlackHolesPassed values, so at most one fires.
		if(PlayerPrefs.GetInt("CurrentLevelToPass", 0) > 10 && PlayerPrefs.GetInt("BlackHolesPassed", 0) == 0){
			Analytics.CustomEvent("Leavers", new Dictionary<string, object>
				{
					{"BadLeavers", ("Before BlackHole1")},
				});
			isBadLeaver = true;
		}
		if(PlayerPrefs.GetInt("CurrentLevelToPass", 0) > 25 && PlayerPrefs.GetInt("BlackHolesPassed", 0) == 1){
			Analytics.CustomEvent("Leavers", new Dictionary<string, object>
				{
					{"BadLeavers", ("Before BlackHole2")},
				});
			isBadLeaver = true;
		}

		// Repeats the losing test used for the label above; the flag is set for any mode value,
		// even one that sends no event.
		if(SceneManager.GetActiveScene().name == "Whack The Mole"){
			if(GameEngine.GameOver == true && HUDManager.SCORE < LevelManager.Star1Score){
				if(LevelManager.InGemorCrystalMode == 0f){
					Analytics.CustomEvent("Leavers", new Dictionary<string, object>
						{
							{"BadLeavers", ("After Lost in Level " + LevelManager.CurrentLevelPlaying + " Normal Mode")},
						});
				}else if(LevelManager.InGemorCrystalMode == 1f){
					Analytics.CustomEvent("Leavers", new Dictionary<string, object>
						{
							{"BadLeavers", ("After Lost in Level " + LevelManager.CurrentLevelPlaying + " Time Attack Mode")},
						});
				}else if(LevelManager.InGemorCrystalMode == 2f){
					Analytics.CustomEvent("Leavers", new Dictionary<string, object>
						{
							{"BadLeavers", ("After Lost in Level " + LevelManager.CurrentLevelPlaying + " Challenge Mode")},
						});
				}
				isBadLeaver = true;
			}
		}

		if(isBadLeaver == false){
			Analytics.CustomEvent("Leavers", new Dictionary<string, object>
				{
					{"BadLeavers", ("Other(GOOD)")},
				});
		}
	}
		
}
