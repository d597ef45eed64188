// Does the Unity player's part: loads the first scene, then reads taps from standard input, one a line.
using System;
using UnityEngine;
using SA.Common.Pattern;

public class Program {
	static void Main() {
		// Same order as Tests.Start, GameType then GlobalInstantiator; in the stub each
		// AddComponent runs Awake and Start before returning, so the managers used below exist
		// before any input is read.
		GameObject scene = new GameObject ("Scene");
		scene.AddComponent<GameType> ();
		scene.AddComponent<GlobalInstantiator> ();

		string line;
		while ((line = Console.ReadLine ()) != null) {
			// A blank line or an unknown command word matches no case and is skipped.
			string[] tap = line.Trim ().Split (' ');
			switch (tap [0]) {
			case "buy": IAPManager.instance.BuyProductID (tap [1], DemoManager.instance); break;
			case "restore": IAPManager.instance.Restore (); break;
			case "rate": RateUs.instance.RateMe (); break;
			case "RATED": case "REMIND": case "DECLINED":
				if (AndroidRateUsPopUp.shown != null) {
					// The typed word itself names the AndroidDialogResult member.
					AndroidRateUsPopUp.shown.Press (Enum.Parse<AndroidDialogResult> (tap [0]));
				}
				break;
			case "ad": VideoAds.Play (int.Parse (tap [1])); break;
			case "unlock": Singleton<GooglePlayManager>.Instance.UnlockAchievementById (tap [1]); break;
			}
		}
		PlayerPrefs.Save ();
	}
}
