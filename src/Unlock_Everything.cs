/*
 * When its object awakes, overwrites the save with a fixed state: Portuguese language, current
 * level 31, one black hole passed, set currency and tool counts, and tutorials and counters set.
 */
using UnityEngine;

public class Unlock_Everything : MonoBehaviour {

    public int[] LevelScores = new int[100];
    public int[] LevelStars = new int[100];
    public int[] LevelGems = new int[100];
    public int[] LevelCrystals = new int[100];

    // Use this for initialization
    void Awake () {

		PlayerPrefs.SetString ("Language", "Portuguese");
		PlayerPrefs.SetInt ("CurrentLevelToPass", 31);
		// A value of 1 lets the MiniSwipe map scroll down as far as -32.
		PlayerPrefs.SetInt ("BlackHolesPassed", 1);
		PlayerPrefs.SetInt ("RemoveAdsAndHammerBroken", 0);
		PlayerPrefs.SetInt ("TotalBananas", 500);
		PlayerPrefs.SetInt ("TotalGems", 11);
		PlayerPrefs.SetInt ("TotalCrystals", 11);
		PlayerPrefs.SetInt ("ToolsDiscovered", 1);
		PlayerPrefs.SetInt ("Tool1", 2);
		// Tool2 and HammerRecover are stored as floats and must be read back with GetFloat.
		PlayerPrefs.SetFloat ("Tool2", 0);
		PlayerPrefs.SetInt ("Tool3", 0);
		PlayerPrefs.SetInt ("Tool4", 0);
		PlayerPrefs.SetInt ("SoundOn", 1);
		PlayerPrefs.SetInt ("HammerEx", 1000);
		PlayerPrefs.SetFloat ("HammerRecover", 0);
		PlayerPrefs.SetInt ("BlackSmithTutorial", 1);

		// Every field comes from one reading of the clock, so they all tell the same instant.
		System.DateTime RecoverNow = System.DateTime.Now;
		int RecoverDay = RecoverNow.Day;
		int RecoverMonth = RecoverNow.Month;
		int RecoverYear = RecoverNow.Year;
		int RecoverHour = RecoverNow.Hour;
		int RecoverMinutes = RecoverNow.Minute;
		int RecoverSeconds = RecoverNow.Second;

		// The moment is stored as six separate ints, so a reader must rebuild it from all six
		// keys.
		PlayerPrefs.SetInt ("RecoverDay", RecoverDay);
		PlayerPrefs.SetInt ("RecoverMonth", RecoverMonth);
		PlayerPrefs.SetInt ("RecoverYear", RecoverYear);
		PlayerPrefs.SetInt ("RecoverHour", RecoverHour);
		PlayerPrefs.SetInt ("RecoverMinutes", RecoverMinutes);
		PlayerPrefs.SetInt ("RecoverSeconds", RecoverSeconds);

		PlayerPrefs.SetInt ("PlayerSawNoNetMessage", 0);
		PlayerPrefs.SetInt ("Ad_heal", 0);

		PlayerPrefs.SetInt ("ToolsBought", 0);
		PlayerPrefs.SetInt ("TotalMolesWhacked", 0);
		PlayerPrefs.SetInt ("TotalBananasCaught", 0);
		PlayerPrefs.SetInt ("FirstBuyDoubleBananas", 0);
	}
}
