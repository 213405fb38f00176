// Stand-in for the Unity engine's built-in components the scripts use: text, sprites, audio,
// clips (Animation, Animator), 2D colliders, particles and the camera. Art and sound are blank;
// clips keep their length and events so that the scripts' event methods run as time passes.
using System.Collections.Generic;

namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text = "";
		public Color color = new Color(1, 1, 1, 1);
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
		public bool enabled = true;
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float time;
		public float volume = 1;
		public bool isPlaying;

		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; time = 0; }
		/// <summary>
		/// Both PlayOneShot overloads do nothing in this stub, whereas Unity plays the clip once
		/// through the source.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}

	public class AudioListener : Behaviour
	{
		public static bool pause;
	}

	public class ParticleSystem : Component
	{
		public float startSize;
	}

	/// <summary>A clip: its length and the events (method names) it sends at given times.</summary>
	public class AnimationClip : Object
	{
		public float length;
		public readonly List<AnimationEvent> events = new List<AnimationEvent>();

		public void AddEvent(AnimationEvent evt) { events.Add(evt); events.Sort((a, b) => a.time.CompareTo(b.time)); }
	}

	public sealed class AnimationEvent
	{
		public float time;
		public string functionName;
	}

	public class AnimationState
	{
		public string name;
		public float time;
		public float speed = 1;
		internal AnimationClip clip;
		internal float fired = -1;
		internal bool playing;

		internal void Start() { time = 0; fired = -1; playing = true; }

		// Moves the clip on and sends the events passed on the way; false once it has ended.
		internal void Advance(float dt, GameObject owner, System.Func<bool> stillCurrent)
		{
			float next = time + dt * speed;
			foreach (var e in clip.events.ToArray())
			{
				if (e.time <= fired || e.time > next) continue;
				fired = e.time;
				Engine.SendToObject(owner, e.functionName);
				if (!playing || !stillCurrent()) return;
			}
			time = next;
			fired = next;
			if (time >= clip.length) playing = false;
		}
	}

	public class Animation : Behaviour, IClipPlayer
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		public List<AnimationClip> clips = new List<AnimationClip>();
		[System.NonSerialized] Dictionary<string, AnimationState> states;
		[System.NonSerialized] AnimationState current;

		/// <summary>
		/// newName is ignored here, so lookups go by the clip's own name. Unity instead files the
		/// clip under newName.
		/// </summary>
		public void AddClip(AnimationClip added, string newName)
		{
			clips.Add(added);
			if (clip == null) clip = added;
		}

		public AnimationState this[string name]
		{
			get
			{
				if (states == null) states = new Dictionary<string, AnimationState>();
				AnimationState state;
				if (states.TryGetValue(name, out state)) return state;
				var found = clips.Find(c => c.name == name);
				if (found == null) return null;
				state = new AnimationState { name = name, clip = found };
				states[name] = state;
				return state;
			}
		}

		public bool isPlaying { get { return current != null && current.playing; } }

		public bool Play() { return clip != null && Play(clip.name); }

		public bool Play(string name)
		{
			var state = this[name];
			if (state == null) return false;
			if (current == state && state.playing) return true;
			if (current != null) current.playing = false;
			current = state;
			state.Start();
			return true;
		}

		public void Stop()
		{
			if (current != null) { current.playing = false; current.time = 0; }
			current = null;
		}

		public void Rewind()
		{
			if (states == null) return;
			foreach (var s in states.Values) { s.time = 0; s.fired = -1; }
		}

		void IClipPlayer.PlayDefault() { if (playAutomatically) Play(); }
		void IClipPlayer.Halt() { Stop(); }

		void IClipPlayer.Tick(float dt)
		{
			if (current == null || !current.playing) return;
			var state = current;
			state.Advance(dt, gameObject, () => current == state);
			if (current == state && !state.playing) state.time = 0;
		}
	}

	public struct AnimatorStateInfo
	{
		internal string state;

		public bool IsName(string name) { return state == name; }
	}

	/// <summary>
	/// States by name, each a clip; the first is the default state. A state given an exit (the
	/// controller's transition) goes on to that state when its clip ends; others stay.
	/// </summary>
	public class Animator : Behaviour, IClipPlayer
	{
		public List<AnimationClip> states = new List<AnimationClip>();
		public List<string> exits = new List<string>();
		[System.NonSerialized] string current;
		[System.NonSerialized] AnimationState run;

		public void AddState(AnimationClip clip) { states.Add(clip); }

		public void AddExit(string from, string to) { exits.Add(from); exits.Add(to); }

		public void Play(string stateName)
		{
			if (current == stateName) return;
			current = stateName;
			var clip = states.Find(c => c.name == stateName);
			run = clip == null ? null : new AnimationState { name = stateName, clip = clip };
			if (run != null) run.Start();
		}

		public void Rebind()
		{
			current = null;
			run = null;
			((IClipPlayer)this).PlayDefault();
		}

		/// <summary>
		/// layerIndex is ignored in this stub: the single current state name is reported for
		/// whatever layer is asked for.
		/// </summary>
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { state = current }; }

		void IClipPlayer.PlayDefault()
		{
			current = null;
			if (states.Count > 0) Play(states[0].name);
		}

		void IClipPlayer.Halt() { }

		void IClipPlayer.Tick(float dt)
		{
			if (run == null || !run.playing) return;
			var state = run;
			state.Advance(dt, gameObject, () => run == state);
			for (int i = 0; i + 1 < exits.Count; i += 2)
				if (run == state && !state.playing && exits[i] == state.name) { Play(exits[i + 1]); break; }
		}
	}

	public class Collider2D : Behaviour
	{
		public Vector2 offset;

		internal virtual bool Contains(Vector2 point) { return false; }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal override bool Contains(Vector2 point)
		{
			Vector3 at = transform.position;
			return Mathf.Abs(point.x - at.x - offset.x) <= size.x / 2 && Mathf.Abs(point.y - at.y - offset.y) <= size.y / 2;
		}
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;

		internal override bool Contains(Vector2 point)
		{
			Vector3 at = transform.position;
			float dx = point.x - at.x - offset.x, dy = point.y - at.y - offset.y;
			return dx * dx + dy * dy <= radius * radius;
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		/// <summary>
		/// A fixed 16:9 aspect, whereas Unity's camera takes its aspect from the screen.
		/// </summary>
		public float aspect = 16f / 9f;

		// Screen and world share x and y here.
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }

		public static Camera main
		{
			get
			{
				// Found by the object name Main Camera, unlike Unity, which returns the first
				// enabled camera tagged MainCamera.
				var go = GameObject.Find("Main Camera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}
	}
}
