using UnityEngine;

public class ParticleSortLayerScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
        // Set once at start so these particles draw on the Player layer.
        particleSystem.renderer.sortingLayerName = "Player";
	}
}
