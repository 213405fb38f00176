// Stand-in for Unity Analytics and for the Google Analytics client: each event is printed with
// its values instead of being sent.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
	public static class Analytics
	{
		public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			Engine.Log("analytics: " + customEventName + " {" + string.Join(", ", eventData.Select(p => p.Key + ": " + p.Value)) + "}");
		}
	}
}

public static class GoogleAnalytics
{
	public static readonly GoogleAnalyticsClient Client = new GoogleAnalyticsClient();
}

public class GoogleAnalyticsClient
{
	public void SendEventHit(string eventCategory, string eventAction, string eventLabel, int eventValue, bool interactiveHit)
	{
		UnityEngine.Engine.Log("hit: " + eventCategory + " " + eventAction + " " + eventLabel + " " + eventValue);
	}
}
