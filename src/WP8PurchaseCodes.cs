/*
 * Four purchase result codes, numbered zero through three from SUCCSES onward.
 */
using UnityEngine;

public enum WP8PurchaseCodes  {
	SUCCSES,
	CANCELED,
	ERROR,
	PURCHASED
}
