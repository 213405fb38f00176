// Stand-in for the Google Play sign-in and achievements service: Connect signs a player in at
// once; an achievement is recorded once and printed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Utils
{
	public class SA_Singleton<T> where T : new()
	{
		static T instance;

		public static T Instance { get { if (instance == null) instance = new T(); return instance; } }
		public static bool IsDestroyed { get { return false; } }
	}
}

/// <summary>Compares with the game's GPConnectionState values (STATE_CONNECTED is 3).</summary>
public struct GooglePlayState
{
	internal int code;

	public static bool operator ==(GooglePlayState a, Enum b) { return a.code == Convert.ToInt32(b); }
	public static bool operator !=(GooglePlayState a, Enum b) { return !(a == b); }
	public override bool Equals(object other) { return other is Enum && this == (Enum)other; }
	public override int GetHashCode() { return code; }
}

public class GooglePlayConnectionResult
{
	public bool IsSuccess;
}

public class GooglePlayConnection
{
	const int Disconnected = 1, Connected = 3;
	static int state = Disconnected;

	public static Action ActionPlayerConnected = delegate { };
	public static Action ActionPlayerDisconnected = delegate { };
	public static Action<GooglePlayConnectionResult> ActionConnectionResultReceived = delegate { };

	public static GooglePlayState State { get { return new GooglePlayState { code = state }; } }

	internal static void Reset()
	{
		state = Disconnected;
		ActionPlayerConnected = delegate { };
		ActionPlayerDisconnected = delegate { };
		ActionConnectionResultReceived = delegate { };
		GooglePlayManager.instance.Unlocked.Clear();
	}

	/// <summary>
	/// Sign-in succeeds at once, with no device or network. The result and connected callbacks fire
	/// before Connect returns, whereas the real Google Play service answers later through them.
	/// </summary>
	public void Connect()
	{
		if (state == Connected) return;
		state = Connected;
		Engine.Log("signed in");
		ActionConnectionResultReceived(new GooglePlayConnectionResult { IsSuccess = true });
		ActionPlayerConnected();
	}
}

public class GooglePlayManager
{
	public static readonly GooglePlayManager instance = new GooglePlayManager();
	public readonly HashSet<string> Unlocked = new HashSet<string>();

	public void UnlockAchievement(string achievementId)
	{
		if (Unlocked.Add(achievementId)) Engine.Log("achievement: " + achievementId);
	}
}
