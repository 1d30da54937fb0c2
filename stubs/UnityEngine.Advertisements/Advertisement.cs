// Stand-in for Unity Ads (UnityEngine.Advertisements): ads exist on mobile platforms only, and a
// shown ad is printed and always watched to the end.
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
		public static bool isSupported { get { return Application.isMobilePlatform; } }
		public static bool isInitialized { get { return Application.isMobilePlatform; } }

		public static bool IsReady()
		{
			return Application.isMobilePlatform;
		}

		public static bool IsReady(string placementId)
		{
			return Application.isMobilePlatform;
		}

		public static void Show(string placementId, ShowOptions options)
		{
			Debug.Log("Unity Ads: showing ad " + placementId + ", watched to the end");
			options.resultCallback(ShowResult.Finished);
		}
	}
}
