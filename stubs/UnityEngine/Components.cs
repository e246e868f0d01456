// Stand-in for the Unity engine's built-in components: audio, animation, sprites and plain 2D
// physics. They keep state, and the Animator sends its clips' events; nothing is heard or drawn.
using System;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		public bool mute;
		public bool isPlaying;
		public AudioClip lastOneShot;

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip, float volumeScale = 1) { lastOneShot = clip; }
	}

	public class AnimationEvent
	{
		public float time;
		public string functionName;
	}

	/// <summary>The clip a state of the same name plays, with the events the scene gives it.</summary>
	public class AnimationClip : Object
	{
		public AnimationEvent[] events = new AnimationEvent[0];
	}

	public class Animator : Behaviour
	{
		public float speed = 1;
		public string state;
		public AnimationClip[] clips = new AnimationClip[0];
		int plays;

		/// <summary>Each event of the state's clip is sent to this object at its time, unless another state is played first or the object is off by then.</summary>
		public void Play(string stateName)
		{
			state = stateName;
			int play = ++plays;
			AnimationClip clip = clips.FirstOrDefault(c => c.name == stateName);
			if (clip == null) return;
			foreach (AnimationEvent e in clip.events)
				Host.After(e.time, () => { if (plays == play && this && gameObject.activeInHierarchy) Host.Send(gameObject, e.functionName, new object[0]); });
		}

		public void Play(string stateName, int layer, float normalizedTime) { Play(stateName); }
		public void StopPlayback() { }
	}

	public class Renderer : Component
	{
		public int sortingOrder;
		public string sortingLayerName = "Default";
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
		public float gravityScale = 1;
		public float mass = 1;
		internal float angularVelocity, torque;
		internal Vector2 force;

		// Forces act at the next physics step, as Unity's do; a body switched off before then drops them.
		public void AddForce(Vector2 force) { this.force = this.force + force; }
		public void AddTorque(float torque) { this.torque += torque; }
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		internal virtual Vector2 extent { get { return new Vector2(1, 1); } }

		internal bool Overlaps(Collider2D other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			Vector3 sa = transform.lossyScale, sb = other.transform.lossyScale;
			float w = Math.Abs(extent.x * sa.x) + Math.Abs(other.extent.x * sb.x);
			float h = Math.Abs(extent.y * sa.y) + Math.Abs(other.extent.y * sb.y);
			return Math.Abs(a.x - b.x) * 2 < w && Math.Abs(a.y - b.y) * 2 < h;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		internal override Vector2 extent { get { return size; } }
	}

	public class Collision2D
	{
		public Collision2D(Collider2D other) { collider = other; }

		public Collider2D collider { get; }
		public GameObject gameObject { get { return collider.gameObject; } }
	}
}
