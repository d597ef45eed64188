// Stand-in for the Facebook SDK (Facebook.Unity), which can't be had here: app events go to the log.
using System.Collections.Generic;
using System.Linq;

namespace Facebook.Unity {
	public class FB {
		public static void LogAppEvent(string logEvent, float? valueToSum, Dictionary<string, object> parameters) {
			UnityEngine.Debug.Log ("Facebook app event " + logEvent + " " + valueToSum + " " + string.Join (" ", parameters.Select (p => p.Key + "=" + p.Value)));
		}
	}
}
