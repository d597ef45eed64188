/*
 * Shows the native Android rate-us dialog according to DemoManager.RateUss. A value of 0 shows it
 * at once, 2 shows it once a whole day has passed since RateUsDate, and other values do nothing.
 * RateEnable is false while the dialog is open. The close callback records the answer as 1
 * (rated), 2 (remind later, with today's date) or 3 (declined), logs it through
 * FacebookManager.AppLogRateUs, and sets RateEnable back to true.
 */
using UnityEngine;
using System;
using SA.Common.Pattern;

public class RateUs : MonoBehaviour {


	AndroidRateUsPopUp rate;

	public static RateUs instance = null;

	void Awake() {
		instance = this;
	}


	public void RateMe() {
		if (DemoManager.instance.RateUss == 0)
		{
	

			DemoManager.instance.RateEnable = false;


			rate = AndroidRateUsPopUp.Create (Language.Get ("RATETITLE"), string.Format (Language.Get ("RATETEXT"),Application.productName), string.Format (Language.Get ("RATEURL"),Application.bundleIdentifier), Language.Get ("YES"), Language.Get ("LATER"), Language.Get ("NO"));
			rate.ActionComplete += OnRatePopUpClose;


		} 

		else if (DemoManager.instance.RateUss == 2) {


			// An empty date is filled with today and the method returns without showing, so the
			// one-day wait starts now.
			if(DemoManager.instance.RateUsDate == string.Empty)  {
				DemoManager.instance.RateUsDate = DateTime.Now.ToShortDateString();
				return;
			} 

			// Parsed with the current culture, the same one ToShortDateString used to write it.
			// The value has no time part, so it parses to midnight.
			DateTime saved = DateTime.Parse(DemoManager.instance.RateUsDate);
			
			TimeSpan ts = DateTime.Now - saved;
			
			int daysElapsed = ts.Days;
			
			
			// Because the saved date is midnight, any time on the next calendar day already gives
			// Days of 1.
			if (daysElapsed > 0) {

				DemoManager.instance.RateEnable = false;

				rate = AndroidRateUsPopUp.Create (Language.Get ("RATETITLE"), string.Format (Language.Get ("RATETEXT"),Application.productName), string.Format (Language.Get ("RATEURL"), Application.bundleIdentifier), Language.Get ("YES"), Language.Get ("LATER"), Language.Get ("NO"));
				rate.ActionComplete += OnRatePopUpClose;


			}
		}

	}




	//callback from Native PopUp
	void OnRatePopUpClose(AndroidDialogResult result) {

		switch(result) {
		case AndroidDialogResult.RATED:  
			DemoManager.instance.RateUss = 1;
			if (DemoManager.Rated == 0) {
				// Unlocks the achievement only when OnLineManager has not already confirmed it.
				Singleton<GooglePlayManager>.Instance.UnlockAchievementById(GameType.ACH_RATED);
			}
			FacebookManager.instance.AppLogRateUs (AndroidDialogResult.RATED.ToString (), 1);
			break;
		case AndroidDialogResult.REMIND:  
			DemoManager.instance.RateUss = 2;
			DemoManager.instance.RateUsDate = DateTime.Now.ToShortDateString();
			FacebookManager.instance.AppLogRateUs (AndroidDialogResult.REMIND.ToString (), 2);
			break;
		case AndroidDialogResult.DECLINED:  
			DemoManager.instance.RateUss = 3;
			FacebookManager.instance.AppLogRateUs (AndroidDialogResult.DECLINED.ToString (), 3);

			break;
		} 
		DemoManager.instance.RateEnable = true;
	}



}
