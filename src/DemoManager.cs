/*
 * Holds game-wide state in statics (ad switch, multiplier, rating flag, click flags, last-ad time)
 * and rate-us progress in PlayerPrefs. Awake publishes the instance, restarts the ad clock and, if
 * SpeedX10 is already purchased, turns ads off and takes its multiplier, so IAPManager.instance
 * must be set before this component wakes.
 */
using System;
using UnityEngine;

public class DemoManager : MonoBehaviour {

	public static DemoManager instance = null;

	public static int NoAds = 0;
	public static int Moltiplicatore = 1;
	public static int Rated = 0;

	public static int click_1, click_10, click_50, click_100, click_250, click_500, click_750;
	public static int click_1000, click_2000, click_3000, click_5000, click_10000, click_12000, click_14000;
	public static int click_15000, click_16000, click_17000, click_18000, click_19000, click_20000;

	// the time of the last ad
	public static DateTime currentTime;
	public static bool BlockClick = true;

	public bool RateEnable = true;

	public int RateUss {
		get { return PlayerPrefs.GetInt ("RateUss", 0); }
		set { PlayerPrefs.SetInt ("RateUss", value); }
	}

	public string RateUsDate {
		// The tests store DateTime.ToShortDateString() text here; empty means never set.
		get { return PlayerPrefs.GetString ("RateUsDate", string.Empty); }
		set { PlayerPrefs.SetString ("RateUsDate", value); }
	}

	void Awake() {
		instance = this;
		currentTime = DateTime.Now;

		if (IAPManager.instance.SpeedX10.Purchased) {
			NoAds = 1;
			Moltiplicatore = IAPManager.instance.SpeedX10.multiplier;
		}
	}

	public void BuyError() {
		Debug.Log (Language.Get ("BUYERROR"));
	}

	public void CompletePurchase() {
		Debug.Log (string.Format (Language.Get ("PURCHASECOMPLETE"), Moltiplicatore));
	}
}
