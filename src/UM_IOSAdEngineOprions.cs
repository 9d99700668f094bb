/*
 * Two ad engine choices with fixed integer values zero and one.
 */
using UnityEngine;

public enum UM_IOSAdEngineOprions : int {
	iAdAppNetwork = 0,
	GoogleMobileAd = 1
}
