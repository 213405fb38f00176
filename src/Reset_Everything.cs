/*
 * Deletes every PlayerPrefs key when its object awakes, so the game starts from an empty save.
 */
using UnityEngine;

public class Reset_Everything : MonoBehaviour {

	public int[] LevelScores = new int[100];
	public int[] LevelStars = new int[100];
	public int[] LevelGems = new int[100];
	public int[] LevelCrystals = new int[100];

	// Use this for initialization
	void Awake () {
		PlayerPrefs.DeleteAll ();
	}
}
