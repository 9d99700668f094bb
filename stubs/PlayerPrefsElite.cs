// Stand-in for the PlayerPrefsElite asset, not the asset: values are kept in PlayerPrefs as they are.
using UnityEngine;

public static class PlayerPrefsElite {
	public static void SetString (string key, string value) { PlayerPrefs.SetString(key, value); }
}
