/*
 * Nine positions in a three-by-three grid, numbered row by row, UpperLeft zero.
 */
using UnityEngine;

public enum ScreenPosition {
	UpperLeft,
	UpperMiddle,
	UpperRight,
	
	Left,
	Middle,
	Right,
	
	LowerLeft,
	LowerMiddle,
	LowerRight
}
