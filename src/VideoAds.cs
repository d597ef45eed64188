/*
 * Shows an ad when ads are enabled, more than time seconds have passed since
 * DemoManager.currentTime, and DemoManager.BlockClick is true. A persisted PingPong flag
 * alternates which network is tried first, and the other network is used when the first cannot
 * show. advCount counts every attempt.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class VideoAds {
	public static int advCount = 0;
	public static void Play(int time) 
	{
		if (DemoManager.NoAds == 0) {
			TimeSpan difference = DateTime.Now - DemoManager.currentTime;
			double totalelapsed = difference.TotalSeconds;
			// Time is in seconds, so Play(60) shows nothing until a minute after currentTime.
			if (totalelapsed > time) 
			{
				if(DemoManager.BlockClick)
				{
					
					// Cleared before showing so that repeated calls cannot stack ads; only a
					// finished rewarded video sets it back to true here.
					DemoManager.BlockClick = false;
					if (NMPrefs.PingPong ("ADV_MEDIATION")) {
						if (Advertisement.IsReady ("rewardedVideo")) {
							advCount++;
							ShowOptions options = new ShowOptions (){ resultCallback = HandleShowResult };
							Advertisement.Show ("rewardedVideo", options);
						} else {
							advCount++;
							AdMobIntertitial.instance.ShowInterstitial ();
						}
					} else {
						if (AdMobIntertitial.instance.ShowInterstitial ()) {
							advCount++;
						} else {
							advCount++;
							ShowOptions options = new ShowOptions (){ resultCallback = HandleShowResult };
							Advertisement.Show ("rewardedVideo", options);
						}
					}
			    }
			}
		}
		
	}	
		
	private static void HandleShowResult (ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			// Finished and skipped videos both restart the wait; a failure leaves the timer and
			// BlockClick as they are.
			DemoManager.currentTime = DateTime.Now;
			DemoManager.BlockClick = true;
			break;
		case ShowResult.Skipped:
			DemoManager.currentTime = DateTime.Now;
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;
		}
	}
}
