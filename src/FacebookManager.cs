/*
 * Sends a RateUs app event whose value is summed and whose result parameter carries the answer
 * text.
 */
using UnityEngine;
using System.Collections.Generic;
using Facebook.Unity;

public class FacebookManager : MonoBehaviour {

	public static FacebookManager instance = null;

	void Awake() {
		instance = this;
	}

	public void AppLogRateUs(string result, int value) {
		FB.LogAppEvent ("RateUs", value, new Dictionary<string, object> { { "result", result } });
	}
}
