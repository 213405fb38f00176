// Helpers for the scene and prefab builders: objects, tappable buttons on their own spot,
// texts, sprites and clips with events. Art is blank.
using UnityEngine;

namespace Host
{
	public static class Build
	{
		static int spots;

		public static GameObject Obj(string name, GameObject parent = null)
		{
			var go = new GameObject(name);
			if (parent != null) go.transform.parent = parent.transform;
			return go;
		}

		public static GameObject Obj(string name, GameObject parent, float x, float y, float z = 0)
		{
			var go = Obj(name, parent);
			go.transform.localPosition = new Vector3(x, y, z);
			return go;
		}

		public static T Add<T>(this GameObject go) where T : Component { return go.AddComponent<T>(); }

		public static GameObject Off(this GameObject go) { go.SetActive(false); return go; }

		/// <summary>
		/// A button on its layer, on a spot of its own away from the play field (y from 10 up), so
		/// one touch hits one object per layer. It carries an Animation for Press/UnPress.
		/// </summary>
		public static GameObject Tappable(string name, int layer, GameObject parent = null)
		{
			int k = spots++;
			var go = Obj(name, parent, -15 + (k % 30), 10 + (k / 30) % 40, 0);
			go.layer = layer;
			go.Add<BoxCollider2D>().size = new Vector2(0.8f, 0.8f);
			go.Add<Animation>();
			return go;
		}

		/// <summary>A collider on a layer at the object's own place.</summary>
		public static BoxCollider2D Collider(this GameObject go, int layer, float w = 1, float h = 1)
		{
			go.layer = layer;
			var box = go.Add<BoxCollider2D>();
			box.size = new Vector2(w, h);
			return box;
		}

		public static TextMesh Text(string name, GameObject parent, string text = "")
		{
			var t = Obj(name, parent).Add<TextMesh>();
			t.text = text;
			return t;
		}

		public static SpriteRenderer Sprite(string name, GameObject parent)
		{
			return Obj(name, parent).Add<SpriteRenderer>();
		}

		/// <summary>A clip of a length, with events given as time, method name pairs.</summary>
		public static AnimationClip Clip(string name, float length, params object[] events)
		{
			var clip = new AnimationClip { name = name, length = length };
			for (int i = 0; i + 1 < events.Length; i += 2)
				clip.AddEvent(new AnimationEvent { time = System.Convert.ToSingle(events[i]), functionName = (string)events[i + 1] });
			return clip;
		}

		/// <summary>An Animation holding these clips; the first plays when the object comes alive.</summary>
		public static Animation Anim(this GameObject go, params AnimationClip[] clips)
		{
			var anim = go.GetComponent<Animation>() ?? go.Add<Animation>();
			foreach (var c in clips) anim.AddClip(c, c.name);
			return anim;
		}

		/// <summary>An Animator with these states; the first is the default.</summary>
		public static Animator Animator(this GameObject go, params AnimationClip[] states)
		{
			var animator = go.Add<Animator>();
			foreach (var c in states) animator.AddState(c);
			return animator;
		}

		public static AudioClip Sound(string name) { return new AudioClip { name = name }; }

		public static Sprite Art(string name) { return new Sprite { name = name }; }
	}
}
