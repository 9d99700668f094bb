/*
 * Two product kinds: Consumable is zero and Durable is one by order.
 */
using UnityEngine;

public enum WP8PurchaseProductType {
	Consumable,
	Durable,
}
