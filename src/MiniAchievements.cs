/*
 * Once per app run (static flag), records the first launch in PlayerPrefs or, on any later launch,
 * unlocks the comeback achievement.
 */
using UnityEngine;

public class MiniAchievements : MonoBehaviour {

	private static bool striger = false;


	// Use this for initialization
	void Start () {
	
		if(striger == false){
			if(PlayerPrefs.GetInt("Comeback", 0) == 0){
				PlayerPrefs.SetInt("Comeback", 1);
			}else{
				DoAchievement("achievement_comeback");
			}

			striger = true;
		}

	}

	public static void DoAchievement(string Id_Achievement){
		// Unlocks are skipped when Google Play isn't connected.
		if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED) {
			GooglePlayManager.instance.UnlockAchievement (Id_Achievement);
		}
	}
}
