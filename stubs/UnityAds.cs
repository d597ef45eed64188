// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that can't be had here:
// every placement is ready, and showing one logs it and ends it as Finished.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public class Advertisement {
		public static bool IsReady(string placementId) {
			return true;
		}

		public static void Show(string placementId, ShowOptions options) {
			Debug.Log ("Unity Ads: showing " + placementId);
			options.resultCallback (ShowResult.Finished);
		}
	}
}
