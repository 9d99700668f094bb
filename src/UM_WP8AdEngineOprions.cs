/*
 * A single ad engine choice, GoogleMobileAd, pinned to integer zero.
 */
using UnityEngine;

public enum UM_WP8AdEngineOprions : int {
	GoogleMobileAd = 0
}
