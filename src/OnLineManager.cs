/*
 * Manages the Google Play Games connection through the plugin singletons. Awake publishes the
 * instance and subscribes to the connection and achievement events. Start connects when the saved
 * login value is in range and no connection exists. When an achievement update succeeds and its ID
 * matches one of GameType's IDs, the matching DemoManager flag is set to 1. Each connection result
 * stores the player and saves login as -1.
 */
using UnityEngine;
using SA.Common.Pattern;


public class OnLineManager : MonoBehaviour {


	public static OnLineManager instance = null;

	/// <summary>
	/// Read from the "login" PlayerPrefs key, defaulting to 0; set to -1 after a connection result.
	/// </summary>
	int login;
	GooglePlayerTemplate PlayerInfo;


	void Awake() {

		instance = this;

		// These are static events; subscribing in Awake puts the handlers in place before Start
		// asks for a connection.
		GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;

		GooglePlayManager.ActionAchievementUpdated += GooglePlayManager_ActionAchievementUpdated;

	}

	/// <summary>
	/// Each check is independent of the others. Until GameType.Awake runs, the IDs are null and no
	/// achievement ID matches them.
	/// </summary>
	void GooglePlayManager_ActionAchievementUpdated (GP_AchievementResult result) {
		if(result.IsSucceeded) {
			Debug.Log("achievement" + result.achievementId + " OK");
			// A flag of 1 lets callers skip an unlock that is already confirmed, as RateUs does
			// with Rated.
			if (result.achievementId == GameType.ACH_RATED) {
				DemoManager.Rated = 1;
			}
			if (result.achievementId == GameType.ACH_1_FRUIT) {
				DemoManager.click_1 = 1;
			}
			if (result.achievementId == GameType.ACH_10_FRUITS) {
				DemoManager.click_10 = 1;
			}
			if (result.achievementId == GameType.ACH_50_FRUITS) {
				DemoManager.click_50 = 1;
			}
			if (result.achievementId == GameType.ACH_100_FRUITS) {
				DemoManager.click_100 = 1;
			}
			if (result.achievementId == GameType.ACH_250_FRUITS) {
				DemoManager.click_250 = 1;
			}
			if (result.achievementId == GameType.ACH_500_FRUITS) {
				DemoManager.click_500 = 1;
			}
			if (result.achievementId == GameType.ACH_750_FRUITS) {
				DemoManager.click_750 = 1;
			}
			if (result.achievementId == GameType.ACH_1000_FRUITS) {
				DemoManager.click_1000 = 1;
			}
			if (result.achievementId == GameType.ACH_2000_FRUITS) {
				DemoManager.click_2000 = 1;
			}
			if (result.achievementId == GameType.ACH_3000_FRUITS) {
				DemoManager.click_3000 = 1;
			}
			if (result.achievementId == GameType.ACH_5000_FRUITS) {
				DemoManager.click_5000 = 1;
			}
			if (result.achievementId == GameType.ACH_10000_FRUITS) {
				DemoManager.click_10000 = 1;
			}
			if (result.achievementId == GameType.ACH_12000_FRUITS) {
				DemoManager.click_12000 = 1;
			}
			if (result.achievementId == GameType.ACH_14000_FRUITS) {
				DemoManager.click_14000 = 1;
			}
			if (result.achievementId == GameType.ACH_15000_FRUITS) {
				DemoManager.click_15000 = 1;
			}
			if (result.achievementId == GameType.ACH_16000_FRUITS) {
				DemoManager.click_16000 = 1;
			}
			if (result.achievementId == GameType.ACH_17000_FRUITS) {
				DemoManager.click_17000 = 1;
			}
			if (result.achievementId == GameType.ACH_18000_FRUITS) {
				DemoManager.click_18000 = 1;
			}
			if (result.achievementId == GameType.ACH_19000_FRUITS) {
				DemoManager.click_19000 = 1;
			}
			if (result.achievementId == GameType.ACH_20000_FRUITS) {
				DemoManager.click_20000 = 1;
			}
		} else {
			Debug.Log("achievement FAIL");
		}
	}

	void Start () {
		login = PlayerPrefs.GetInt ("login", 0);

		// Connects for the stored values -1, 0, 1 and 2; any other value, such as 3, skips the
		// automatic connection.
		if(login >= -1 && login < 3)
		{
			if  (GooglePlayConnection.State != GPConnectionState.STATE_CONNECTED) {
				Singleton<GooglePlayConnection>.Instance.Connect ();
			}
		}

	}


	void ActionConnectionResultReceived(GooglePlayConnectionResult result) {
			Debug.Log("Connected! OnlineManager");
			PlayerInfo = Singleton<GooglePlayManager>.Instance.player;
			// Saving -1 keeps Start connecting automatically on later launches.
			login = -1;
			PlayerPrefs.SetInt ("login", login);


	}
	

}
