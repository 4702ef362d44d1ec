/*
 * Small working replacement of the iTween plug-in's path component: a named list of nodes in the
 * scene.
 */
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour {
	public string pathName;
	public List<Vector3> nodes;

	/// <summary>The nodes of the path of that name in the loaded scene.</summary>
	public static Vector3[] GetPath (string requestedName) {
		foreach (GameObject o in Player.objects) {
			iTweenPath path = o.GetComponent<iTweenPath>();
			if (path != null && path.pathName == requestedName)
				return path.nodes.ToArray();
		}
		return null;
	}
}
