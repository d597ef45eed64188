// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api), an ad service that can't be had here:
// an interstitial loads at once, and is closed as soon as it is shown.
using System;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest ();
			}
		}
	}

	public class InterstitialAd {
		string adUnitId;
		bool loaded;

		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd(string adUnitId) {
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request) {
			loaded = true;
		}

		public bool IsLoaded() {
			return loaded;
		}

		public void Show() {
			loaded = false;
			UnityEngine.Debug.Log ("AdMob: showing interstitial " + adUnitId);
			OnAdClosed (this, EventArgs.Empty);
		}
	}
}
