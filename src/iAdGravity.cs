/*
 * Two vertical placements with explicit integer values: TOP zero, BOTTOM one.
 */
using UnityEngine;

public enum iAdGravity : int {
	TOP = 0,
	BOTTOM = 1
}
