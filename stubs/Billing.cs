// Stand-in for the app store's billing service behind InAppPurchase: a catalogue of the game's
// product ids with price labels. Every purchase answers unpaid and a restore finds nothing;
// only a test's own call (PayForTests, OwnForTests) says otherwise.
using System;
using System.Collections.Generic;

public static class BillingStore
{
	static readonly Dictionary<string, string> prices = new Dictionary<string, string>
	{
		{ "buybananas1", "$0.99" }, { "buybananas2", "$4.99" }, { "buybananas3", "$19.99" },
		{ "removeads", "$1.99" }, { "BlackHole1", "$0.99" }, { "BlackHole2", "$1.99" },
	};
	static bool pays;
	static readonly List<string> owned = new List<string>();

	public static string PriceOf(string productId)
	{
		string price;
		return prices.TryGetValue(productId, out price) ? price : "";
	}

	public static void Purchase(string productId, Action<string> onPaid)
	{
		if (!prices.ContainsKey(productId) || !pays)
		{
			UnityEngine.Engine.Log("store: " + productId + " unpaid");
			return;
		}
		UnityEngine.Engine.Log("store: " + productId + " paid");
		owned.Add(productId);
		onPaid(productId);
	}

	/// <summary>What the store says this player owns.</summary>
	public static string[] Owned() { return owned.ToArray(); }

	public static void PayForTests(bool paid) { pays = paid; }

	public static void OwnForTests(params string[] productIds) { owned.Clear(); owned.AddRange(productIds); }
}
