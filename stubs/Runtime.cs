// Stand-in for the Unity engine's static services: Time, Input (touches fed by host/), the 2D
// point raycast, typed PlayerPrefs kept in a file, Resources (registered by host/), Application,
// WaitForSeconds, the attributes, and SceneManager.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// A fixed field that code can assign, unlike Unity's read-only Time.deltaTime, which holds
		/// the length of each past frame.
		/// </summary>
		public static float deltaTime = Engine.Step;
		public static float timeScale = 1;
		public static float time;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None, Escape }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		static readonly List<Touch> touches = new List<Touch>();
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		/// <summary>
		/// Stays true until the host unsets the key or Clear runs, unlike Unity, where GetKeyDown
		/// is true only in the frame the key went down.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

		/// <summary>host/: the touches of the next frame.</summary>
		public static void SetTouches(params Touch[] now) { touches.Clear(); touches.AddRange(now); }

		/// <summary>host/: a key pressed down in the next frame.</summary>
		public static void SetKeyDown(KeyCode key, bool down) { if (down) keysDown.Add(key); else keysDown.Remove(key); }

		internal static void Clear() { touches.Clear(); keysDown.Clear(); }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Vector2 point;

		public Transform transform { get { return collider == null ? null : collider.transform; } }

		public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
	}

	public static class Physics2D
	{
		// With the scripts' direction (0,0) this is a point test: the enabled collider of an
		// active object on a layer in the mask that holds the point; the lowest z wins.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
		{
			// Direction and distance are never read, so any direction still tests only the origin
			// point, unlike Unity, which casts along the direction up to the distance.
			Collider2D best = null;
			foreach (var go in Engine.Objects())
			{
				if ((layerMask & (1 << go.layer)) == 0 || !go.activeInHierarchy) continue;
				foreach (var c in go.GetComponents<Collider2D>())
					if (c.enabled && c.Contains(origin) && (best == null || c.transform.position.z < best.transform.position.z))
						best = c;
			}
			return new RaycastHit2D { collider = best, point = origin };
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> store;

		static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }

		static Dictionary<string, object> Store
		{
			get
			{
				if (store == null) store = Read(FilePath);
				return store;
			}
		}

		internal static void Forget() { store = null; }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return Store.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue) { object v; return Store.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return Store.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetInt(string key, int value) { Store[key] = value; }
		public static void SetFloat(string key, float value) { Store[key] = value; }
		public static void SetString(string key, string value) { Store[key] = value; }
		public static bool HasKey(string key) { return Store.ContainsKey(key); }
		public static void DeleteKey(string key) { Store.Remove(key); }
		public static void DeleteAll() { Store.Clear(); }

		// One line a key: type, key and value, tab separated, with \ escapes.
		public static void Save()
		{
			var text = new StringBuilder();
			foreach (var pair in Store)
			{
				string type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
				string value = pair.Value is float ? ((float)pair.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
				text.Append(type).Append('\t').Append(Escape(pair.Key)).Append('\t').Append(Escape(value)).Append('\n');
			}
			File.WriteAllText(FilePath, text.ToString());
		}

		static Dictionary<string, object> Read(string path)
		{
			var read = new Dictionary<string, object>();
			if (!File.Exists(path)) return read;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] parts = line.Split('\t');
				if (parts.Length != 3) continue;
				string key = Unescape(parts[1]), value = Unescape(parts[2]);
				if (parts[0] == "int") read[key] = int.Parse(value, CultureInfo.InvariantCulture);
				else if (parts[0] == "float") read[key] = float.Parse(value, CultureInfo.InvariantCulture);
				else read[key] = value;
			}
			return read;
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

		static string Unescape(string s)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}
	}

	public static class Resources
	{
		public static Object Load(string path) { return Engine.LoadResource(path, null); }
		public static T Load<T>(string path) where T : Object { return Engine.LoadResource(path, typeof(T)) as T; }
		/// <summary>
		/// An empty body that returns nothing, unlike Unity, which unloads unreferenced assets and
		/// returns an AsyncOperation.
		/// </summary>
		public static void UnloadUnusedAssets() { }
	}

	public enum SystemLanguage { English, Portuguese }

	public static class Application
	{
		/// <summary>
		/// A fixed name, unlike Unity, which reads the product name from the player settings.
		/// </summary>
		public static string productName { get { return "Whack"; } }

		public static SystemLanguage systemLanguage
		{
			// Gives only English or Portuguese, with every other culture reported as English,
			// unlike Unity, which reports the device language.
			get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "pt" ? SystemLanguage.Portuguese : SystemLanguage.English; }
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HeaderAttribute : Attribute
	{
		public readonly string header;

		public HeaderAttribute(string header) { this.header = header; }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
		public int buildIndex { get; internal set; }
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() { return Engine.activeScene; }

		// The scene is replaced at the end of the frame.
		public static void LoadScene(string sceneName) { Engine.RequestScene(sceneName); }
		public static void LoadScene(int sceneBuildIndex) { Engine.RequestScene(Engine.SceneName(sceneBuildIndex)); }
	}
}

namespace UnityEngine.UI
{
	/// <summary>The scripts import this namespace but use none of its types.</summary>
	public static class UIStandIn { }
}
