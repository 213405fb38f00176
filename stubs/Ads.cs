// Stand-ins for the ad services: Unity Ads (ready once initialised, unless the setting
// ADS_OFFLINE=1 says the device is offline; a shown ad plays to the end), AdColony (never has a
// video) and the interstitial ads behind AddMoby (a request loads at once, a shown ad needs a new
// request).
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;

		internal static void Reset() { initialized = false; }

		static bool Offline { get { return Environment.GetEnvironmentVariable("ADS_OFFLINE") == "1"; } }

		public static bool isSupported { get { return true; } }
		public static bool isShowing { get { return false; } }

		public static void Initialize(string appId, bool testMode) { initialized = true; }

		public static bool IsReady() { return initialized && !Offline; }

		public static void Show(string placementId, ShowOptions showOptions)
		{
			if (!IsReady()) { if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(ShowResult.Failed); return; }
			Engine.Log("ad shown");
			if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback(ShowResult.Finished);
		}
	}
}

public static class AdColony
{
	public static bool IsVideoAvailable(string zoneId) { return false; }
}

public static class ADCAdManager
{
	public static void AddOnAdAvailabilityChangeMethod(Action<bool, string> method) { }
}

public class InterstitialAd
{
	bool loaded;

	public event Action OnAdLoaded;

	public InterstitialAd(string adUnitId) { }

	public void LoadAd()
	{
		loaded = true;
		if (OnAdLoaded != null) OnAdLoaded();
	}

	public bool IsLoaded() { return loaded; }

	public void Show()
	{
		if (!loaded) return;
		loaded = false;
		UnityEngine.Engine.Log("interstitial shown");
	}
}
