// Stand-in for Unity Ads (UnityEngine.Advertisements): no network; an ad "shown" is printed and a
// video with a result callback is reported finished.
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
		static string game;

		public static void Initialize(string gameId, bool testMode) { game = gameId; }

		public static bool IsReady() { return game != null; }

		public static bool IsReady(string placementId) { return game != null; }

		public static void Show(string placementId) { Show(placementId, null); }

		public static void Show(string placementId, ShowOptions options)
		{
			Console.WriteLine("ad: unity " + placementId);
			options?.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}
