// Stand-in for the iTween tween library, not iTween: each call is kept on the object and logged; nothing is animated.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeInOutBounce }
	public enum LoopType { pingPong }
	public string call;
	public object[] args;

	public static Hashtable Hash (params object[] pairs) {
		Hashtable hash = new Hashtable();
		// An odd count throws here, while iTween logs an error and returns null.
		for (int i = 0; i < pairs.Length; i += 2) {
			hash[pairs[i]] = pairs[i + 1];
		}
		return hash;
	}

	public static void ScaleTo (GameObject target, Hashtable args) { Add(target, "ScaleTo", args); }
	public static void PunchScale (GameObject target, Hashtable args) { Add(target, "PunchScale", args); }
	public static void PunchPosition (GameObject target, Hashtable args) { Add(target, "PunchPosition", args); }
	public static void FadeTo (GameObject target, float alpha, float time) { Add(target, "FadeTo", alpha, time); }

	static void Add (GameObject target, string call, params object[] args) {
		iTween tween = target.AddComponent<iTween>();
		tween.call = call;
		tween.args = args;
		Debug.Log("iTween " + call + " " + target.name);
	}
}
