// Stand-in for the community PlayerPrefsX helper: int arrays kept in a PlayerPrefs string as
// comma-separated numbers.
using System;
using UnityEngine;

public static class PlayerPrefsX
{
	public static bool SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join(",", intArray));
		return true;
	}

	public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
	{
		if (!PlayerPrefs.HasKey(key))
		{
			var array = new int[defaultSize];
			for (int i = 0; i < defaultSize; i++) array[i] = defaultValue;
			return array;
		}
		string text = PlayerPrefs.GetString(key);
		return text == "" ? new int[0] : Array.ConvertAll(text.Split(','), int.Parse);
	}
}
