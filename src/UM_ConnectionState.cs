/*
 * Four connection states, ordered as values zero through three, UNDEFINED first.
 */
using UnityEngine;

public enum UM_ConnectionState  {
	UNDEFINED,
	CONNECTING,
	CONNECTED,
	DISCONNECTED
}
