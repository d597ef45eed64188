// Stand-in for the Android Native plug-in (SA.Common.Pattern and its Google Play and pop-up types), a sign-in
// service and native dialogs that can't be had here: Google Play connects at once and grants every achievement
// asked for; the rate-us pop-up is written to the log and waits for one of its buttons to be pressed.
using System;
using UnityEngine;

namespace SA.Common.Pattern {
	public class Singleton<T> where T : new() {
		public static readonly T Instance = new T ();
	}
}

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTED }

public enum AndroidDialogResult { RATED, REMIND, DECLINED }

public class GooglePlayConnectionResult {
}

public class GooglePlayerTemplate {
}

public class GP_AchievementResult {
	public string achievementId;
	public bool IsSucceeded;
}

public class GooglePlayConnection {
	public static GPConnectionState State = GPConnectionState.STATE_DISCONNECTED;
	public static event Action<GooglePlayConnectionResult> ActionConnectionResultReceived;

	public void Connect() {
		State = GPConnectionState.STATE_CONNECTED;
		ActionConnectionResultReceived (new GooglePlayConnectionResult ());
	}
}

public class GooglePlayManager {
	public static event Action<GP_AchievementResult> ActionAchievementUpdated;

	public GooglePlayerTemplate player = new GooglePlayerTemplate ();

	public void UnlockAchievementById(string achievementId) {
		ActionAchievementUpdated (new GP_AchievementResult { achievementId = achievementId, IsSucceeded = true });
	}
}

public class AndroidRateUsPopUp {
	public static AndroidRateUsPopUp shown;

	public event Action<AndroidDialogResult> ActionComplete;

	public static AndroidRateUsPopUp Create(string title, string message, string url, string yes, string later, string no) {
		Debug.LogFormat ("Pop-up {0}: {1} ({2}) [{3}] [{4}] [{5}]", title, message, url, yes, later, no);
		return shown = new AndroidRateUsPopUp ();
	}

	public void Press(AndroidDialogResult result) {
		shown = null;
		ActionComplete (result);
	}
}
