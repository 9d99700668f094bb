/*
 * Six dialog outcomes, counted from YES at zero to CLOSED at five.
 */
using UnityEngine;

public enum MNDialogResult  {
	YES,
	NO,
	RATED,
	REMIND,
	DECLINED,
	CLOSED
}
