/*
 * Plain stand-in of Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour
 * and Transform, with only the members that the game's scripts and its start call. The scene
 * and its frames are run by Player.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object {
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public override string ToString () {
			return name + " (" + GetType().FullName + ")";
		}

		/// <summary>
		/// An active copy in the scene, named as the original with "(Clone)" after it, each
		/// component copied field for field; gives back the copy of what it was passed.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.components.Clear();
			foreach (Component c in source.components) {
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				if (k is MonoBehaviour m)
					m.awoken = m.started = false;
				copy.components.Add(k);
			}
			copy.transform.position = position;
			return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
		}

		public static void Destroy (Object obj) {
			Player.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad (Object target) {
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool kept;

		/// <summary>Joins the loaded scene.</summary>
		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		internal bool activeInHierarchy {
			get {
				for (Transform t = transform; t != null; t = t.parent)
					if (!t.gameObject.activeSelf)
						return false;
				return true;
			}
		}

		public T GetComponent<T> () where T : Component {
			return (T)components.Find(c => c is T);
		}

		public Component GetComponent (string type) {
			return components.Find(c => c.GetType().Name == type);
		}

		public T AddComponent<T> () where T : Component, new() {
			return (T)Add(new T());
		}

		public Component AddComponent (string className) {
			return Add((Component)Activator.CreateInstance(Type.GetType("UnityEngine." + className)));
		}

		// Unity's serializer never leaves a style, a content or an array field null.
		Component Add (Component c) {
			c.gameObject = this;
			components.Add(c);
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				if (f.FieldType == typeof(GUIStyle))
					f.SetValue(c, new GUIStyle { name = f.Name });
				else if (f.FieldType == typeof(GUIStyleState) || f.FieldType == typeof(GUIContent))
					f.SetValue(c, Activator.CreateInstance(f.FieldType));
				else if (f.FieldType.IsArray)
					f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
			}
			return c;
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public void SendMessage (string methodName) {
			foreach (Component c in components.ToArray())
				Player.Send(c, methodName);
		}

		/// <summary>
		/// An active object by name, or by hierarchy path: "/A/B" from a root, "A/B" as the end of
		/// a path.
		/// </summary>
		public static GameObject Find (string name) {
			string[] parts = name.TrimStart('/').Split('/');
			foreach (GameObject o in Player.objects) {
				if (!o.activeInHierarchy)
					continue;
				Transform t = o.transform;
				int i = parts.Length - 1;
				for (; i >= 0 && t != null && t.gameObject.name == parts[i]; i--)
					t = t.parent;
				if (i < 0 && (t == null || !name.StartsWith("/")))
					return o;
			}
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Collider collider { get { return gameObject.collider; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent (string type) {
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;

		public void Invoke (string methodName, float time) {
			Player.invokes.Add(new Invocation { target = this, method = methodName, due = Player.clock + time, rate = -1 });
		}

		/// <summary>A repeat rate of 0 or less repeats each frame.</summary>
		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Player.invokes.Add(new Invocation { target = this, method = methodName, due = Player.clock + time, rate = Math.Max(repeatRate, 0) });
		}

		public void CancelInvoke () {
			Player.invokes.RemoveAll(i => i.target == this);
		}

		public void CancelInvoke (string methodName) {
			Player.invokes.RemoveAll(i => i.target == this && i.method == methodName);
		}

		public static void print (object message) {
			Debug.Log(message);
		}
	}

	/// <summary>Plain: children don't follow their parent.</summary>
	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;
		public Transform parent;

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			eulerAngles = new Vector3((eulerAngles.x + xAngle) % 360, (eulerAngles.y + yAngle) % 360, (eulerAngles.z + zAngle) % 360);
		}

		public void Rotate (Vector3 eulers, Space relativeTo) {
			Rotate(eulers.x, eulers.y, eulers.z);
		}

		public void LookAt (Transform target) {
			LookAt(target.position);
		}

		public void LookAt (Transform target, Vector3 worldUp) {
			LookAt(target.position);
		}

		/// <summary>Turns the forward (z) axis to the point: pitch about x, then yaw about y.</summary>
		public void LookAt (Vector3 worldPosition) {
			Vector3 d = worldPosition - position;
			if (d.x == 0 && d.y == 0 && d.z == 0)
				return;
			eulerAngles = new Vector3((float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
		}
	}
}
