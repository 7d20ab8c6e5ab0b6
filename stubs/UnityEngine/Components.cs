// Stand-in for the Unity engine's built-in components and assets: no renderer, no sound output and no
// real physics; each only keeps the state the game's scripts set and read.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Behaviour
	{
	}

	public class MeshRenderer : Renderer
	{
	}

	// A sphere of the given radius around the object's position.
	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
	}

	// Plays a clip for a set length, from Start on; it only notes which clip plays.
	public class Animation : Behaviour
	{
		public float length = 1;
		public string playing = "";
		float left;

		void Start () => Play ("");

		void Update () => left -= Time.deltaTime;

		public void Play (string clip)
		{
			playing = clip;
			left = length;
		}

		public void CrossFade (string clip) => Play (clip);

		public bool isPlaying => left > 0;
	}

	public class AudioClip : Object
	{
	}

	// Notes what it would play.
	public class AudioSource : Behaviour
	{
		public bool mute;
		public readonly List<AudioClip> played = new List<AudioClip> ();

		public void PlayOneShot (AudioClip clip) => played.Add (clip);
	}

	public class Camera : Behaviour
	{
		public static Camera main => GameObject.FindWithTag ("MainCamera")?.GetComponent<Camera> ();
	}

	public class TextAsset : Object
	{
		public string text = "";
	}
}
