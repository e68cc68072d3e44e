// Engine stand-in: cameras on an 800 x 480 screen, sound, animation, sprites and text; art and sound are only names.
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		const float Width = 800, Height = 480;
		public float orthographicSize = 5;
		public static Camera main => Engine.Active().Where(g => g.tag == "MainCamera").Select(g => g.camera).FirstOrDefault(c => c && c.enabled);

		// Orthographic: a screen point's ray runs along the camera's forward axis.
		public Ray ScreenPointToRay(Vector3 p) => new Ray(transform.position + transform.rotation * new Vector3((p.x / Width - 0.5f) * orthographicSize * 2 * Width / Height, (p.y / Height - 0.5f) * orthographicSize * 2, 0), transform.forward);
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			return new Vector3((l.x / (orthographicSize * 2 * Width / Height) + 0.5f) * Width, (l.y / (orthographicSize * 2) + 0.5f) * Height, l.z);
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool ignoreListenerPause;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void PlayOneShot(AudioClip clip) { }
	}

	public static class AudioListener
	{
		public static bool pause;
		public static float volume = 1;
	}

	public enum WrapMode { Default, Loop }

	// A clip is a name; a cross-fade keeps the old clip playing for the fade's length of game time.
	public class Animation : Behaviour
	{
		public WrapMode wrapMode;
		string clip, fading;
		float fadeEnd;
		public bool isPlaying => clip != null;
		public bool IsPlaying(string name) => name == clip || name == fading && Time.time < fadeEnd;
		public void Play(string animation = "") { clip = animation; fading = null; }
		public void CrossFade(string animation, float fadeLength = 0.3f)
		{
			if (animation == clip) return;
			fading = clip;
			fadeEnd = Time.time + fadeLength;
			clip = animation;
		}
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class TextMesh : Component
	{
		public string text;
	}
}
