/*
 * Makes the object pulse forever, scaling linearly to scaleTo and back every half second.
 */
using UnityEngine;

public class PlayButtonTween : MonoBehaviour {
	public float scaleTo;
	void Start () {
		iTween.ScaleTo(gameObject, iTween.Hash("scale",new Vector3(scaleTo,scaleTo,scaleTo),"time",0.5f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
	}
}
