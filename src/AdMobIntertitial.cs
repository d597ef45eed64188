/*
 * Keeps one interstitial ad loaded: Awake publishes the instance and loads an ad, ShowInterstitial
 * shows it only when loaded and reports that, and each close stamps DemoManager.currentTime, sets
 * BlockClick and loads a fresh ad.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class AdMobIntertitial : MonoBehaviour {

	public static AdMobIntertitial instance = null;

	InterstitialAd interstitial;

	void Awake() {
		instance = this;
		RequestInterstitial ();
	}

	void RequestInterstitial() {
		interstitial = new InterstitialAd ("YOUR_ADMOB_INTERSTITIAL_ID");
		interstitial.OnAdClosed += HandleOnAdClosed;
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	public bool ShowInterstitial() {
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			return true;
		}
		return false;
	}

	void HandleOnAdClosed(object sender, EventArgs args) {
		DemoManager.currentTime = DateTime.Now;
		DemoManager.BlockClick = true;
		RequestInterstitial ();
	}
}
