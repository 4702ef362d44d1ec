/*
 * Plain stand-in of Unity's built-in components and assets: no rendering, no physics, no sound.
 * Assets carry only a name; a Collider's Raycast hits only the object that the player taps.
 */
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component {
		public bool enabled = true;
		public Material[] materials;
	}

	public class Collider : Component {
		public bool Raycast (Ray ray, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit();
			return Input.touchCount > 0 && Player.touched == gameObject;
		}
	}

	public class Camera : Behaviour {
		/// <summary>The scene's first camera.</summary>
		public static Camera main {
			get { return Player.objects.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray();
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float time;
		public float pitch = 1;
		public float volume = 1;
		public void Play () {}
		public void Stop () {}
		public void PlayOneShot (AudioClip clip) {}
	}

	public class AudioListener : Behaviour {
		public static bool pause;
		public static float volume = 1;
	}

	public class GUITexture : Behaviour {
		public Texture texture;
	}

	public class GUIText : Behaviour {}

	public class Halo : Behaviour {}

	public class TextAsset : Object {
		public string text;
	}

	public class Texture : Object {}

	public class Texture2D : Texture {
		public Texture2D (int width, int height) {}
		public void SetPixels (Color[] colors) {}
		public void Apply () {}
	}

	public class Material : Object {}

	public class AudioClip : Object {}
}
