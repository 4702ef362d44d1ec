/*
 * Small working replacement of the iTween plug-in: points along a path of nodes, by its length,
 * and moving an object to a point, turned the way it moved or toward a target.
 */
using System;
using System.Collections;
using UnityEngine;

public class iTween {
	public enum EaseType { linear }

	/// <summary>A Hashtable of key, value, key, value ...</summary>
	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>The point that fraction (0 to 1, clamped) of the way along the nodes.</summary>
	public static Vector3 PointOnPath (Vector3[] path, float percent) {
		float total = 0;
		for (int i = 1; i < path.Length; i++)
			total += Length(path[i] - path[i - 1]);
		float left = Math.Clamp(percent, 0, 1) * total;
		for (int i = 1; i < path.Length; i++) {
			float step = Length(path[i] - path[i - 1]);
			if (step > 0 && left <= step)
				return path[i - 1] + (path[i] - path[i - 1]) * (left / step);
			left -= step;
		}
		return path[path.Length - 1];
	}

	static float Length (Vector3 v) {
		return (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
	}

	public static void PutOnPath (GameObject target, Vector3[] path, float percent) {
		target.transform.position = PointOnPath(path, percent);
	}

	/// <summary>
	/// Moves the object to "position", facing the way it moved when "orienttopath" is true (a move
	/// too small to have a direction leaves it turned as it was), or looking at "looktarget".
	/// </summary>
	public static void MoveUpdate (GameObject target, Hashtable args) {
		Transform t = target.transform;
		Vector3 from = t.position;
		t.position = (Vector3)args["position"];
		if (args.ContainsKey("looktarget"))
			t.LookAt((Vector3)args["looktarget"]);
		else if (true.Equals(args["orienttopath"]) && Length(t.position - from) > 0.001f)
			t.LookAt(t.position + (t.position - from));
	}
}
