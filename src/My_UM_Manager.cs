/*
 * Starts billing and listens for game-service connection events. Whenever a player is connected,
 * it submits the saved best score. When billing connects and "Remove Ads" has been bought, it
 * saves ads as inactive.
 */
using UnityEngine;

public class My_UM_Manager : MonoBehaviour {
    private void Awake() {
        UM_GameServiceManager.instance.addEventListener(
            "player_connected", OnPlayerConnected);
        UM_GameServiceManager.instance.addEventListener(
            "player_disconnected", OnPlayerDisconnected);

        UM_InAppPurchaseManager.OnBillingConnectFinishedAction += OnBillingConnectFinishedAction;
        SA_Singleton<UM_InAppPurchaseManager>.instance.Init ();

        // Handles a player who was already connected before the listener was added.
        if(UM_GameServiceManager.instance.ConnectionSate == UM_ConnectionState.CONNECTED) {
            OnPlayerConnected();
        }
    }

    void OnBillingConnectFinishedAction (UM_BillingConnectionResult result) {
        // Unsubscribes first, so this handler runs only once for each subscription made in Awake.
        UM_InAppPurchaseManager.OnBillingConnectFinishedAction -= OnBillingConnectFinishedAction;
        if(result.isSuccess) {
            Debug.Log("Connected");
            if (UM_InAppPurchaseManager.instance.IsProductPurchased("Remove Ads")){
                    PlayerPrefsElite.SetString("AdsStatus", "adsInactive");
            };
        } else {
            Debug.Log("Failed to connect");
        }
    }

    void OnPlayerConnected() {
        int bestScore = PlayerPrefs.GetInt("BestScore", 0);
        // A missing key gives 0, so no score is submitted.
        if (bestScore>0){
        SA_Singleton<UM_GameServiceManager>.instance.SubmitScore("High Score", bestScore);
        }
    }

    void OnPlayerDisconnected() {
    }
}
