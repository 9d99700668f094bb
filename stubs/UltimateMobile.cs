// Stand-in for the game-services and billing plug-in, not the plug-in: no game service or store is
// reached, and nothing is bought.
using System;
using System.Collections.Generic;
using LormeVel.FLE;
using UnityEngine;

public class SA_Singleton<T> : EventDispatcher where T : new() {
	public static T instance = new T();
}

public class UM_GameServiceManager : SA_Singleton<UM_GameServiceManager> {
	public UM_ConnectionState ConnectionSate;

	public void Connect () {
		if (ConnectionSate != UM_ConnectionState.CONNECTED) {
			ConnectionSate = UM_ConnectionState.CONNECTED;
			dispatch("player_connected");
		}
	}

	public void SubmitScore (string leaderboard, int score) {
		Debug.Log("SubmitScore " + leaderboard + " " + score);
	}
}

public class UM_BillingConnectionResult { public bool isSuccess; }

public class UM_InAppPurchaseManager : SA_Singleton<UM_InAppPurchaseManager> {
	public static event Action<UM_BillingConnectionResult> OnBillingConnectFinishedAction;
	// Only a test's own call adds to it.
	public List<string> purchased = new List<string>();
	public void Init () { OnBillingConnectFinishedAction(new UM_BillingConnectionResult { isSuccess = true }); }
	public bool IsProductPurchased (string id) { return purchased.Contains(id); }
}
