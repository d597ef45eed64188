/*
 * xUnit tests that run the game's scripts against the stubs, each from a fresh first scene built
 * by Start. Start wipes prefs unless told to keep them, deletes the Globals object, resets the
 * Google Play connection, and adds GameType then GlobalInstantiator, whose wake-up builds the
 * singletons at once. Log swaps the console writer so stub output can be checked as text.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using SA.Common.Pattern;
using Xunit;

// The scripts share static state: one class, so the tests run one at a time.
public class Tests {

	// A start as the game's first scene makes it: GameType, then GlobalInstantiator.
	static void Start(bool fresh = true) {
		if (fresh) {
			PlayerPrefs.DeleteAll ();
		}
		// On the first run nothing is found and Destroy gets null, which the stub's List.Remove
		// ignores.
		UnityEngine.Object.Destroy (GameObject.Find ("Globals"));
		GooglePlayConnection.State = GPConnectionState.STATE_DISCONNECTED;
		GameObject scene = new GameObject ("Scene");
		scene.AddComponent<GameType> ();
		scene.AddComponent<GlobalInstantiator> ();
	}

	static StringWriter Log() {
		StringWriter log = new StringWriter ();
		Console.SetOut (log);
		return log;
	}

	[Fact]
	public void StartMakesGlobalsOnceAndSignsIn() {
		Start ();
		IAPManager iap = IAPManager.instance;
		DemoManager demo = DemoManager.instance;
		// A second instantiator must not replace the existing singletons.
		new GameObject ("Scene 2").AddComponent<GlobalInstantiator> ();

		Assert.Same (iap, IAPManager.instance);
		Assert.Same (demo, DemoManager.instance);
		Assert.Equal (iap.controller.products.WithID ("x10speed").metadata.localizedPriceString, iap.SpeedX10.localized_price);
		Assert.Equal (GPConnectionState.STATE_CONNECTED, GooglePlayConnection.State);
		Assert.Equal (-1, PlayerPrefs.GetInt ("login", 0));
	}

	[Fact]
	public void BuyRestoreAndKeepSpeedX10() {
		Start ();
		StringWriter log = Log ();
		// Unpaid, the stub store declines, so nothing is bought.
		IAPManager.instance.BuyProductID ("x10speed", DemoManager.instance);
		Assert.False (IAPManager.instance.SpeedX10.Purchased);
		Assert.Equal (0, DemoManager.NoAds);

		IAPManager.instance.BuyProductID ("nothing", DemoManager.instance);
		Assert.Contains (Language.Get ("BUYERROR"), log.ToString ());

		UnityPurchasing.paid = true;
		// finally puts paid back so other tests still buy unpaid even if this purchase throws.
		try {
			IAPManager.instance.BuyProductID ("x10speed", DemoManager.instance);
		} finally {
			UnityPurchasing.paid = false;
		}
		Assert.True (IAPManager.instance.SpeedX10.Purchased);
		Assert.Equal (1, DemoManager.NoAds);
		Assert.Equal (10, DemoManager.Moltiplicatore);

		// Restore sets the flag again only if the stub's replay of sold products reaches it.
		IAPManager.instance.SpeedX10.Purchased = false;
		IAPManager.instance.Restore ();
		Assert.True (IAPManager.instance.SpeedX10.Purchased);

		DemoManager.NoAds = 0;
		DemoManager.Moltiplicatore = 1;
		// Keeping prefs, a new start must read the purchase back and restore NoAds 1 and
		// multiplier 10.
		Start (false);
		Assert.Equal (1, DemoManager.NoAds);
		Assert.Equal (10, DemoManager.Moltiplicatore);
		// The statics outlive the test, so they are reset.
		DemoManager.NoAds = 0;
		DemoManager.Moltiplicatore = 1;
	}

	[Fact]
	public void RateUsAnswers() {
		Start ();
		DemoManager.Rated = 0;
		RateUs.instance.RateMe ();
		Assert.NotNull (AndroidRateUsPopUp.shown);
		Assert.False (DemoManager.instance.RateEnable);
		// REMIND stores 2 and today's date, and RateMe then stays quiet the same day.
		AndroidRateUsPopUp.shown.Press (AndroidDialogResult.REMIND);
		Assert.True (DemoManager.instance.RateEnable);
		Assert.Equal (2, DemoManager.instance.RateUss);
		Assert.Equal (DateTime.Now.ToShortDateString (), DemoManager.instance.RateUsDate);

		RateUs.instance.RateMe ();
		Assert.Null (AndroidRateUsPopUp.shown);
		// Backdating a day brings the pop-up back; RATED stores 1.
		DemoManager.instance.RateUsDate = DateTime.Now.AddDays (-1).ToShortDateString ();
		RateUs.instance.RateMe ();
		AndroidRateUsPopUp.shown.Press (AndroidDialogResult.RATED);
		Assert.Equal (1, DemoManager.instance.RateUss);
		Assert.Equal (1, DemoManager.Rated);

		DemoManager.instance.RateUss = 0;
		RateUs.instance.RateMe ();
		// DECLINED stores 3, after which no pop-up is shown.
		AndroidRateUsPopUp.shown.Press (AndroidDialogResult.DECLINED);
		Assert.Equal (3, DemoManager.instance.RateUss);
		RateUs.instance.RateMe ();
		Assert.Null (AndroidRateUsPopUp.shown);
	}

	[Fact]
	public void AdsInTurn() {
		Start ();
		StringWriter log = Log ();
		int count = VideoAds.advCount;
		DemoManager.NoAds = 1;
		// Both calls must be refused, the first because ads are off.
		VideoAds.Play (0);
		DemoManager.NoAds = 0;
		VideoAds.Play (1000);
		Assert.Equal (count, VideoAds.advCount);
		Assert.Equal ("", log.ToString ());

		for (int i = 0; i < 4; i++) {
			VideoAds.Play (0);
		}
		Assert.Equal (count + 4, VideoAds.advCount);
		// Console.WriteLine ends lines with Environment.NewLine, so on Windows each entry keeps a
		// trailing '\r', which the prefix checks don't reach.
		string[] shown = log.ToString ().Trim ().Split ('\n');
		Assert.StartsWith ("Unity Ads", shown [0]);
		Assert.StartsWith ("AdMob", shown [1]);
		Assert.StartsWith ("Unity Ads", shown [2]);
		Assert.StartsWith ("AdMob", shown [3]);
	}

	[Fact]
	public void AchievementSetsItsFlag() {
		Start ();
		DemoManager.click_10 = 0;
		// The stub reports the unlock as succeeded before returning, so the flag is set
		// synchronously.
		Singleton<GooglePlayManager>.Instance.UnlockAchievementById (GameType.ACH_10_FRUITS);
		Assert.Equal (1, DemoManager.click_10);
	}

	[Fact]
	public void NMPrefsPingPongAndFirst() {
		// Starts from empty prefs, so each key is unset at first.
		PlayerPrefs.DeleteAll ();
		Assert.True (NMPrefs.PingPong ("key"));
		Assert.False (NMPrefs.PingPong ("key"));
		Assert.True (NMPrefs.First ("times", 2));
		Assert.True (NMPrefs.First ("times", 2));
		Assert.False (NMPrefs.First ("times", 2));
	}
}
