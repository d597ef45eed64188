/*
 * Maps keys to text from the Language resource, parsed once on first use; a missing key comes back
 * unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

public class Language {

	static Dictionary<string, string> strings = null;

	public static string Get(string key) {
		if (strings == null) {
			strings = new Dictionary<string, string> ();
			TextAsset asset = (TextAsset)Resources.Load ("Language");
			foreach (string line in asset.text.Split ('\n')) {
				int i = line.IndexOf ('=');
				if (i > 0) {
					// Keys are kept as written; Trim removes the value's spaces and a CRLF file's
					// '\r'.
					strings [line.Substring (0, i)] = line.Substring (i + 1).Trim ();
				}
			}
		}

		string value;
		return strings.TryGetValue (key, out value) ? value : key;
	}
}
