// Stand-in for the Unity engine's player loop: scenes, the messages sent by reflection (Awake,
// OnEnable, Start, Update, OnDisable, OnDestroy, pause and quit), Invoke, coroutines, clip events,
// deferred Destroy and Instantiate. host/ registers the scenes and resources and calls Frame().
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Each frame advances game time by this fixed step, times Time.timeScale. In Unity,
		/// deltaTime follows the real time each frame took, so here a script's timings depend only
		/// on how many times Frame is called.
		/// </summary>
		public const float Step = 1f / 30f;

		static List<GameObject> objects = new List<GameObject>();
		static List<Component> live = new List<Component>();
		static List<GameObject> building;
		static int assetDepth;
		static readonly List<Object> doomed = new List<Object>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<string> sceneNames = new List<string>();
		static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
		static readonly Dictionary<string, Func<Object>> resourceMakers = new Dictionary<string, Func<Object>>();
		static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static string pendingScene;
		static int frame;

		internal static SceneManagement.Scene activeScene;

		/// <summary>Every line the stand-ins printed, for tests to read.</summary>
		public static readonly List<string> Lines = new List<string>();
		/// <summary>Exceptions thrown by the scripts; like Unity, the loop logs them and goes on.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		public static void Log(string line)
		{
			Lines.Add(line);
			Console.WriteLine(line);
		}

		public static void RegisterScene(string name, Action build)
		{
			if (!sceneBuilders.ContainsKey(name)) sceneNames.Add(name);
			sceneBuilders[name] = build;
		}

		public static bool HasScene(string name) { return sceneBuilders.ContainsKey(name); }

		internal static string SceneName(int buildIndex) { return sceneNames[buildIndex]; }

		public static void RegisterResource(string path, Func<Object> make) { resourceMakers[path] = make; }

		/// <summary>Builds an asset (a prefab): it never joins the scene, only its clones do.</summary>
		public static GameObject Prefab(Func<GameObject> build)
		{
			assetDepth++;
			try { return build(); } finally { assetDepth--; }
		}

		internal static Object LoadResource(string path, Type type)
		{
			Object found;
			if (resources.TryGetValue(path, out found) && (type == null || type.IsInstanceOfType(found))) return found;
			Func<Object> make;
			assetDepth++;
			try
			{
				// A path with no registered maker still yields an object here, built in the branch
				// below. Unity's Resources.Load gives null for a path it lacks, so a script's null
				// check on a missing resource never fires in this stub.
				if (resourceMakers.TryGetValue(path, out make)) found = make();
				else
				{
					// Missing art: a blank placeholder of the asked type.
					string last = path.Substring(path.LastIndexOf('/') + 1);
					if (type == null || type == typeof(GameObject) || type == typeof(Object)) found = new GameObject(last);
					else { found = (Object)Activator.CreateInstance(type, true); found.name = last; }
				}
			}
			finally { assetDepth--; }
			resources[path] = found;
			return found;
		}

		/// <summary>Forgets every scene object, resource and queued call (a fresh process, for tests).</summary>
		public static void Reset()
		{
			objects = new List<GameObject>();
			live = new List<Component>();
			building = null;
			assetDepth = 0;
			doomed.Clear(); invokes.Clear(); routines.Clear();
			sceneNames.Clear(); sceneBuilders.Clear(); resourceMakers.Clear(); resources.Clear();
			pendingScene = null;
			frame = 0;
			Lines.Clear(); Errors.Clear();
			Time.time = 0; Time.timeScale = 1; Time.deltaTime = Step;
			Input.Clear();
			PlayerPrefs.Forget();
			AudioListener.pause = false;
			activeScene = new SceneManagement.Scene();
			Advertisements.Advertisement.Reset();
			GooglePlayConnection.Reset();
			BillingStore.PayForTests(false);
			BillingStore.OwnForTests();
		}

		internal static void Adopt(GameObject go)
		{
			if (assetDepth > 0) go.asset = true;
			else if (building != null) building.Add(go);
			else MakeLive(go);
		}

		static void MakeLive(GameObject go)
		{
			go.live = true;
			objects.Add(go);
			foreach (var c in go.components) live.Add(c);
		}

		internal static void AddLive(Component c) { live.Add(c); }

		public static IEnumerable<GameObject> Objects()
		{
			foreach (var go in objects.ToArray()) if (!go.destroyed) yield return go;
		}

		internal static GameObject Find(string name)
		{
			foreach (var go in objects) if (!go.destroyed && go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		// ---- scenes ----

		internal static void RequestScene(string name)
		{
			// A scene name that was never registered throws here. Unity's SceneManager.LoadScene
			// logs an error for a scene missing from the build and does not throw.
			if (!sceneBuilders.ContainsKey(name)) throw new ArgumentException("Scene '" + name + "' is not in the build");
			pendingScene = name;
		}

		/// <summary>Loads a scene at once: the old objects go, the builder runs, then Awake/OnEnable.</summary>
		public static void LoadScene(string name)
		{
			pendingScene = null;
			foreach (var go in objects.ToArray()) if (go.transform.parentT == null) DestroyNow(go);
			objects = new List<GameObject>();
			live = new List<Component>();
			invokes.Clear(); routines.Clear(); doomed.Clear();
			activeScene = new SceneManagement.Scene { name = name, buildIndex = sceneNames.IndexOf(name) };
			Log("scene: " + name);
			building = new List<GameObject>();
			try { sceneBuilders[name](); }
			finally
			{
				var made = building;
				building = null;
				foreach (var go in made) MakeLive(go);
				foreach (var go in made)
					if (go.activeInHierarchy) foreach (var c in go.components.ToArray()) Wake(c);
			}
		}

		// ---- the frame ----

		public static void Frame()
		{
			frame++;
			Time.deltaTime = Step * Time.timeScale;
			Time.time += Time.deltaTime;
			RunStarts();
			foreach (var c in live.ToArray())
			{
				var mb = c as MonoBehaviour;
				if (mb != null && mb.started && Running(mb)) Call(mb, "Update");
			}
			RunInvokes();
			RunRoutines();
			RunClips();
			FlushDestroys();
			if (pendingScene != null) LoadScene(pendingScene);
		}

		static bool Running(Behaviour b) { return !b.destroyed && b.enabled && b.go.activeInHierarchy; }

		static void RunStarts()
		{
			bool any = true;
			while (any)
			{
				any = false;
				foreach (var c in live.ToArray())
				{
					var mb = c as MonoBehaviour;
					if (mb == null || mb.started || !mb.awoken || !Running(mb)) continue;
					mb.started = true;
					any = true;
					Call(mb, "Start");
				}
			}
		}

		// ---- messages ----

		static MethodInfo Method(Type type, string name, int args)
		{
			string key = type.FullName + ":" + name + ":" + args;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (var t = type; t != null && found == null; t = t.BaseType)
				foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == args) { found = m; break; }
			methods[key] = found;
			return found;
		}

		internal static bool Call(MonoBehaviour mb, string name, params object[] args)
		{
			var m = Method(mb.GetType(), name, args.Length);
			if (m == null) return false;
			try
			{
				object result = m.Invoke(mb, args);
				var routine = result as IEnumerator;
				if (routine != null) StartCoroutine(mb, routine);
			}
			catch (TargetInvocationException e)
			{
				Errors.Add(e.InnerException);
				Console.Error.WriteLine("error in " + mb.GetType().Name + "." + name + ": " + e.InnerException);
			}
			return true;
		}

		/// <summary>Sends a message (OnApplicationPause, OnApplicationQuit...) to every live script.</summary>
		public static void SendToAll(string name, params object[] args)
		{
			foreach (var c in live.ToArray())
			{
				var mb = c as MonoBehaviour;
				if (mb != null && mb.awoken && !mb.destroyed && mb.go.activeInHierarchy) Call(mb, name, args);
			}
		}

		/// <summary>A clip event: every script on the object gets it.</summary>
		internal static void SendToObject(GameObject go, string name)
		{
			foreach (var c in go.components.ToArray())
			{
				var mb = c as MonoBehaviour;
				if (mb != null && !mb.destroyed) Call(mb, name);
			}
		}

		// ---- life cycle ----

		internal static void Wake(Component c)
		{
			if (c.destroyed) return;
			var mb = c as MonoBehaviour;
			if (mb != null)
			{
				if (!mb.awoken)
				{
					mb.awoken = true;
					Call(mb, "Awake");
				}
				if (mb.enabled && !mb.destroyed && mb.go.activeInHierarchy) Call(mb, "OnEnable");
			}
			else if (c is Animation || c is Animator) { if (((Behaviour)c).enabled) ((IClipPlayer)c).PlayDefault(); }
		}

		static void Sleep(Component c)
		{
			var mb = c as MonoBehaviour;
			if (mb != null)
			{
				routines.RemoveAll(r => r.owner == mb);
				if (mb.awoken && mb.enabled) Call(mb, "OnDisable");
			}
			else if (c is IClipPlayer) ((IClipPlayer)c).Halt();
		}

		internal static void ActivationChanged(GameObject go, bool nowActive)
		{
			if (!go.live) return;
			foreach (var c in go.components.ToArray())
			{
				if (nowActive) Wake(c); else Sleep(c);
			}
			foreach (var child in go.transform.children.ToArray())
				if (child.go.selfActive) ActivationChanged(child.go, nowActive);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (!b.go.live || !b.go.activeInHierarchy) return;
			var mb = b as MonoBehaviour;
			if (mb != null)
			{
				if (mb.awoken) Call(mb, b.enabled ? "OnEnable" : "OnDisable");
			}
			else if (b is IClipPlayer)
			{
				if (b.enabled) ((IClipPlayer)b).PlayDefault(); else ((IClipPlayer)b).Halt();
			}
		}

		internal static void Destroy(Object obj)
		{
			if (obj == null) return;
			if (!doomed.Contains(obj)) doomed.Add(obj);
		}

		static void FlushDestroys()
		{
			while (doomed.Count > 0)
			{
				var batch = doomed.ToArray();
				doomed.Clear();
				foreach (var obj in batch)
				{
					var go = obj as GameObject;
					if (go != null) DestroyNow(go);
					else if (obj is Component && !(obj is Transform) && !obj.destroyed)
					{
						var c = (Component)obj;
						if (c.go.activeInHierarchy && c.go.live) Sleep(c);
						if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Call((MonoBehaviour)c, "OnDestroy");
						c.destroyed = true;
						c.go.components.Remove(c);
					}
				}
			}
		}

		static void DestroyNow(GameObject go)
		{
			if (go.destroyed) return;
			if (go.live && go.activeInHierarchy) ActivationChanged(go, false);
			Doom(go);
			if (go.transform.parentT != null) go.transform.parentT.children.Remove(go.transform);
			go.transform.parentT = null;
		}

		static void Doom(GameObject go)
		{
			foreach (var c in go.components.ToArray())
			{
				var mb = c as MonoBehaviour;
				if (mb != null && mb.awoken && go.live) Call(mb, "OnDestroy");
				c.destroyed = true;
			}
			go.destroyed = true;
			foreach (var child in go.transform.children.ToArray()) Doom(child.go);
		}

		// ---- Instantiate ----

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			var sourceRoot = original as GameObject ?? (original as Component)?.go;
			if (sourceRoot == null) throw new ArgumentException("Only game objects and components are cloned here");
			var map = new Dictionary<Object, Object>();
			var made = new List<GameObject>();
			var root = Shell(sourceRoot, map, made);
			foreach (var pair in new List<KeyValuePair<Object, Object>>(map))
				if (pair.Key is Component) CopyFields(pair.Key, pair.Value, map);
			root.name = sourceRoot.name + "(Clone)";
			if (position.HasValue)
			{
				root.transform.localPosition = position.Value;
				root.transform.eulerAngles = rotation.Value.euler;
			}
			foreach (var go in made) Adopt(go);
			if (root.live) WakeTree(root);
			return map[original];
		}

		static GameObject Shell(GameObject source, Dictionary<Object, Object> map, List<GameObject> made)
		{
			var copy = new GameObject(source.name, false);
			copy.layer = source.layer;
			copy.selfActive = source.selfActive;
			made.Add(copy);
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (var c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				var cc = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.Attach(cc);
				map[c] = cc;
			}
			foreach (var child in source.transform.children)
			{
				if (child.destroyed) continue;
				var cg = Shell(child.go, map, made);
				cg.transform.parentT = copy.transform;
				copy.transform.children.Add(cg.transform);
			}
			return copy;
		}

		static void WakeTree(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (var c in go.components.ToArray()) Wake(c);
			foreach (var child in go.transform.children.ToArray()) WakeTree(child.go);
		}

		static readonly Assembly stubs = typeof(Engine).Assembly;

		// Engine components copy all their data; scripts copy what Unity serializes: public or
		// [SerializeField] fields of serializable types. References into the copied hierarchy
		// point at the copies.
		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (var t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
			{
				bool engine = t.Assembly == stubs;
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if ((f.Attributes & FieldAttributes.NotSerialized) != 0 || f.IsInitOnly) continue;
					if (!engine && !(f.IsPublic || f.IsDefined(typeof(SerializeField), false))) continue;
					if (!engine && !Serializable(f.FieldType)) continue;
					f.SetValue(to, CopyValue(f.GetValue(from), map));
				}
			}
		}

		static bool Serializable(Type t)
		{
			if (t.IsArray) return Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
				|| t.Assembly == stubs || t.IsDefined(typeof(SerializableAttribute), false);
		}

		static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum) return value;
			var obj = value as Object;
			if (!ReferenceEquals(obj, null))
			{
				Object mapped;
				return map.TryGetValue(obj, out mapped) ? mapped : obj;
			}
			var array = value as Array;
			if (array != null)
			{
				var copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map), i);
				return copy;
			}
			var list = value as IList;
			if (list != null)
			{
				var copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (var item in list) copy.Add(CopyValue(item, map));
				return copy;
			}
			var type = value.GetType();
			if (type.Assembly == stubs && !type.IsValueType) return value;
			var clone = type.IsValueType ? value : Activator.CreateInstance(type, true);
			// Nested serializable objects copy every instance field here, private ones included.
			// Unity copies only the public and [SerializeField] fields of such a class.
			foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				f.SetValue(clone, CopyValue(f.GetValue(value), map));
			return clone;
		}

		// ---- Invoke and coroutines ----

		class Invocation { public MonoBehaviour owner; public string method; public float due; }

		class Routine { public MonoBehaviour owner; public IEnumerator body; public float until; public int afterFrame; }

		internal static void AddInvoke(MonoBehaviour mb, string method, float delay)
		{
			invokes.Add(new Invocation { owner = mb, method = method, due = Time.time + delay });
		}

		internal static void CancelInvokes(MonoBehaviour mb) { invokes.RemoveAll(i => i.owner == mb); }

		static void RunInvokes()
		{
			while (true)
			{
				Invocation next = null;
				foreach (var i in invokes) if (i.due <= Time.time + 1e-5f && (next == null || i.due < next.due)) next = i;
				if (next == null) return;
				invokes.Remove(next);
				// A method the script lacks is skipped silently, because Call just returns false.
				// Unity logs an error when Invoke names a method it can't call.
				if (!next.owner.destroyed) Call(next.owner, next.method);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator body)
		{
			var r = new Routine { owner = mb, body = body };
			routines.Add(r);
			Advance(r);
			return new Coroutine();
		}

		static void Advance(Routine r)
		{
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e)
			{
				Errors.Add(e);
				Console.Error.WriteLine("error in coroutine of " + r.owner.GetType().Name + ": " + e);
				more = false;
			}
			if (!more) { routines.Remove(r); return; }
			var wait = r.body.Current as WaitForSeconds;
			// Only WaitForSeconds holds a routine past the next frame. Any other yielded value,
			// including a Coroutine, WaitForEndOfFrame or null, resumes it one frame later. Unity
			// waits for a yielded Coroutine to finish and resumes WaitForEndOfFrame within the
			// same frame.
			r.until = wait == null ? 0 : Time.time + wait.seconds;
			r.afterFrame = frame;
		}

		static void RunRoutines()
		{
			foreach (var r in routines.ToArray())
			{
				if (!routines.Contains(r)) continue;
				if (r.owner.destroyed || !r.owner.go.activeInHierarchy) { routines.Remove(r); continue; }
				if (r.afterFrame < frame && Time.time + 1e-5f >= r.until) Advance(r);
			}
		}

		// ---- clips ----

		static void RunClips()
		{
			foreach (var c in live.ToArray())
			{
				var player = c as IClipPlayer;
				if (player != null && Running((Behaviour)c)) player.Tick(Time.deltaTime);
			}
		}
	}

	internal interface IClipPlayer
	{
		void PlayDefault();
		void Halt();
		void Tick(float dt);
	}
}
