// Stand-in for the iTween plug-in, which cannot be had here: MoveBy alone, linear, once or back and forth
// for ever with looptype pingPong, on game time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear }
	public enum LoopType { pingPong }
	Vector3 amount;
	float time, elapsed;
	bool pingPong;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveBy (GameObject target, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.amount = (Vector3)args["amount"];
		tween.time = (float)args["time"];
		tween.pingPong = LoopType.pingPong.Equals(args["looptype"]);
	}

	void Update () {
		float before = Done(elapsed);
		elapsed += Time.deltaTime;
		transform.Translate(amount * (Done(elapsed) - before));
	}

	/// <summary>The part of amount moved after t seconds.</summary>
	float Done (float t) {
		float u = t / time;
		return pingPong ? 1 - Math.Abs(u % 2 - 1) : Math.Min(u, 1);
	}
}
