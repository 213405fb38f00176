// The start: plays the engine's part for the game's scripts. It builds the first scene, runs
// frames and turns typed commands into touches, keys and application messages.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Host
{
	public class Session
	{
		// Per finger: where it is and the phase it sends next frame (null: not down).
		readonly Vector2[] at = new Vector2[2];
		readonly TouchPhase?[] phase = new TouchPhase?[2];
		public bool Quit { get; private set; }

		/// <param name="prefsFile">where PlayerPrefs live (else PLAYERPREFS_FILE or playerprefs.txt)</param>
		/// <param name="preset">"reset" or "unlock" puts Reset_Everything / Unlock_Everything into the first scene</param>
		public Session(int seed = 0, string prefsFile = null, string preset = null)
		{
			Engine.Reset();
			if (prefsFile != null) Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
			UnityEngine.Random.InitState(seed);
			Scenes.Register(preset);
			Engine.LoadScene("welvobex");
		}

		public string Scene { get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; } }

		/// <summary>Runs one command line; returns what it printed for `look`.</summary>
		public void Run(string line)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, 2);
			string verb = words[0], arg = words.Length > 1 ? words[1].Trim() : "";
			switch (verb)
			{
				case "": case "#": break;
				case "tap": Touch(0, arg); Frame(); Release(0); Frame(); break;
				case "press": Touch(0, arg); Frame(); break;
				case "press2": Touch(1, arg); Frame(); break;
				case "move": Move(0, arg); Frame(); break;
				case "release": Release(0); Frame(); break;
				case "release2": Release(1); Frame(); break;
				case "back": Back(); break;
				case "wait": Wait(float.Parse(arg, CultureInfo.InvariantCulture)); break;
				case "pause": Engine.SendToAll("OnApplicationPause", true); break;
				case "resume": Engine.SendToAll("OnApplicationPause", false); break;
				case "look": Look(); break;
				case "quit": Engine.SendToAll("OnApplicationQuit"); PlayerPrefs.Save(); Quit = true; break;
				default:
					if (!verb.StartsWith("#")) throw new ArgumentException("unknown command: " + verb);
					break;
			}
		}

		public void Wait(float seconds)
		{
			int frames = (int)Math.Round(seconds / Engine.Step);
			for (int i = 0; i < frames; i++) Frame();
		}

		void Frame()
		{
			var touches = new List<UnityEngine.Touch>();
			for (int i = 0; i < 2; i++)
				if (phase[i].HasValue) touches.Add(new UnityEngine.Touch { fingerId = i, position = at[i], phase = phase[i].Value });
			Input.SetTouches(touches.ToArray());
			Engine.Frame();
			Input.SetKeyDown(KeyCode.Escape, false);
			for (int i = 0; i < 2; i++)
			{
				if (phase[i] == TouchPhase.Ended || phase[i] == TouchPhase.Canceled) phase[i] = null;
				else if (phase[i].HasValue) phase[i] = TouchPhase.Stationary;
			}
			Input.SetTouches();
		}

		void Touch(int finger, string name) { at[finger] = Spot(name); phase[finger] = TouchPhase.Began; }

		void Move(int finger, string name) { at[finger] = Spot(name); phase[finger] = TouchPhase.Moved; }

		void Release(int finger) { if (phase[finger].HasValue) phase[finger] = TouchPhase.Ended; }

		// The device's back key: Escape for one frame.
		void Back()
		{
			Input.SetKeyDown(KeyCode.Escape, true);
			Frame();
		}

		/// <summary>The centre of the collider of the active object so named.</summary>
		public static Vector2 Spot(string name)
		{
			foreach (var go in Engine.Objects())
			{
				if (go.name != name || !go.activeInHierarchy) continue;
				var c = go.GetComponents<Collider2D>().FirstOrDefault(k => k.enabled);
				if (c != null) return (Vector2)(go.transform.position + (Vector3)c.offset);
			}
			throw new ArgumentException("nothing to touch named " + name);
		}

		/// <summary>The screen: the scene, the tappable objects and the texts shown.</summary>
		public List<string> Look()
		{
			var seen = new List<string> { "scene: " + Scene };
			var tappable = Engine.Objects().Where(go => go.activeInHierarchy && go.GetComponents<Collider2D>().Any(c => c.enabled)).Select(go => go.name);
			seen.Add("tappable: " + string.Join(", ", tappable));
			foreach (var go in Engine.Objects())
			{
				var text = go.GetComponent<TextMesh>();
				if (text != null && go.activeInHierarchy && !string.IsNullOrEmpty(text.text))
					seen.Add("text " + go.name + ": " + text.text.Replace("\n", "\\n"));
			}
			foreach (var line in seen) Console.WriteLine(line);
			return seen;
		}
	}
}
