/*
 * Five dialog outcomes, the same first five as MNDialogResult, without CLOSED.
 */
using UnityEngine;

public enum WP8DialogResult {
	YES,
	NO,
	RATED,
	REMIND,
	DECLINED
}
