// Stand-in for iTween, the tweening library: each tween sets its end value at once, with no animation.
using System.Collections;
using UnityEngine;

public class iTween {
	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void ScaleBy(GameObject target, Vector3 amount, float time) {
		Vector3 scale = target.transform.localScale;
		target.transform.localScale = new Vector3(scale.x * amount.x, scale.y * amount.y, scale.z * amount.z);
	}

	public static void ScaleBy(GameObject target, Hashtable args) {
		// This stub reads only "amount"; real iTween also honours keys such as "oncomplete", which
		// stay uncalled here.
		ScaleBy(target, (Vector3)args["amount"], 0f);
	}

	public static void ScaleTo(GameObject target, Hashtable args) {
		target.transform.localScale = (Vector3)args["scale"];
	}

	public static void MoveTo(GameObject target, Vector3 position, float time) {
		target.transform.position = position;
	}
}
