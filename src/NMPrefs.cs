/*
 * PlayerPrefs helpers that store booleans as 1 or 0, alternate a flag on each call, and count
 * calls per key.
 */
using UnityEngine;

public class NMPrefs {
	/// <summary>
	/// Returns the stored value and then flips it, so a new key gives true, false, true on
	/// successive calls.
	/// </summary>
	public static bool PingPong(string key) {

		bool previous = GetBool(key, true);
		SetBool (key, !previous);
		return previous;
	}
	
	public static bool GetBool(string key, bool defaultValue) {
		return PlayerPrefs.GetInt (key, defaultValue ? 1 : 0) == 1;
	}
	
	
	public static void SetBool(string key, bool value) {
		PlayerPrefs.SetInt (key, value ? 1 : 0);
	}
	
	public static bool FirstTime(string key) {
		return First (key, 1);
	}
	
	
	/// <summary>
	/// The counter starts at 1. With times 1, the first call stores 2 and returns true, and every
	/// later call returns false.
	/// </summary>
	public static bool First(string key, int times) {
		int _prefs = PlayerPrefs.GetInt (key, 1);

		
		if (_prefs > times) return false;
		
		PlayerPrefs.SetInt(key, (_prefs + 1));
		return true;
	}
}
