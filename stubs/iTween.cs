// Replacement for the iTween tween library: each tween jumps straight to where it would end.
using System;
using System.Collections;
using UnityEngine;

public static class iTween {
	public static Hashtable Hash (params object[] args) {
		var table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		Vector3 scale = target.transform.localScale;
		target.transform.localScale = new Vector3 (Axis (args, "x", scale.x), Axis (args, "y", scale.y), Axis (args, "z", scale.z));
	}

	/// <summary>
	/// The tween ends at the object's own scale, so it is left as it is.
	/// </summary>
	public static void ScaleFrom (GameObject target, Hashtable args) {
	}

	/// <summary>
	/// The tween ends at the object's own position, so it is left as it is.
	/// </summary>
	public static void MoveFrom (GameObject target, Hashtable args) {
	}

	static float Axis (Hashtable args, string name, float current) {
		return args.ContainsKey (name) ? Convert.ToSingle (args [name]) : current;
	}
}
