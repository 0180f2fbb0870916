// Stand-in for the Unity engine's player loop, scene loading and messaging; Engine is the part a host drives:
// it loads scenes through the host's loader and steps one fixed frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static partial class Engine
	{
		public const float FrameTime = 0.02f;

		public static TextWriter Output = Console.Out;
		public static Action<string> SceneLoader;
		public static bool QuitRequested;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Invoke> invokes = new List<Invoke>();
		static readonly List<(GameObject target, float at)> doomed = new List<(GameObject, float)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static bool loading;
		static string pending_scene;
		internal static int frame;

		internal class Invoke
		{
			internal MonoBehaviour owner;
			internal string method;
			internal float at, rate;
		}

		public static IEnumerable<GameObject> Objects => objects;

		// Takes a scene object out of play: it is kept as the original that Instantiate copies.
		public static GameObject Prefab(GameObject g)
		{
			foreach (var o in Subtree(g)) objects.Remove(o);
			return g;
		}

		public static void LoadScene(string name)
		{
			foreach (var g in objects.ToList()) if (!g.destroyed) Kill(g);
			objects.Clear();
			coroutines.Clear();
			invokes.Clear();
			doomed.Clear();
			Application.loadedLevelName = name;
			loading = true;
			try { SceneLoader(name); }
			finally { loading = false; }
			Enable(objects.Where(g => g.activeInHierarchy).ToList());
		}

		internal static IEnumerable<GameObject> Subtree(GameObject g) =>
			new[] { g }.Concat(g.transform.children.SelectMany(c => Subtree(c.gameObject)));

		static IEnumerable<MonoBehaviour> Scripts(GameObject g) => g.components.OfType<MonoBehaviour>().ToList();

		// Awake (once) and OnEnable for the scripts of objects that have just become active.
		internal static void Enable(IEnumerable<GameObject> list)
		{
			if (loading) return;
			foreach (var g in list.ToList())
				foreach (var s in Scripts(g))
				{
					if (!s.awoken)
					{
						s.awoken = true;
						Call(s, "Awake");
					}
					if (s.enabled) Call(s, "OnEnable");
				}
		}

		internal static void StopAll(IEnumerable<GameObject> list)
		{
			var set = list.ToHashSet();
			foreach (var c in coroutines.Where(c => set.Contains(c.owner.gameObject))) c.done = true;
		}

		static MethodInfo Find(Type t, string method, int args)
		{
			if (!methods.TryGetValue((t, method), out var m))
			{
				for (var k = t; k != null && m == null; k = k.BaseType)
					m = k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(x => x.Name == method && x.GetParameters().Length <= 1)
						.OrderBy(x => x.GetParameters().Length == args ? 0 : 1).FirstOrDefault();
				methods[(t, method)] = m;
			}
			return m;
		}

		internal static bool Has(MonoBehaviour s, string method) => Find(s.GetType(), method, 0) != null;

		// Calls a script's method by name, as Unity's messages do; an exception is logged and play goes on.
		internal static object Call(MonoBehaviour s, string method, params object[] args)
		{
			var m = Find(s.GetType(), method, args.Length);
			if (m == null) return null;
			try
			{
				return m.Invoke(s, m.GetParameters().Length == 0 ? null : args.Take(1).ToArray());
			}
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException);
				return null;
			}
		}

		static void LogException(Exception e)
		{
			string at = e.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
			Output.WriteLine($"[error] {e.GetType().Name}: {e.Message} {at}");
		}

		internal static void Send(GameObject g, string method, object[] args, bool required = true)
		{
			var receivers = Scripts(g).Where(s => Find(s.GetType(), method, args.Length) != null).ToList();
			if (receivers.Count == 0 && required)
				Output.WriteLine($"[error] SendMessage {method} has no receiver on {g.name}");
			foreach (var s in receivers) Call(s, method, args);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner, routine = routine };
			if (routine == null) return c;
			Advance(c);
			if (!c.done) coroutines.Add(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			c.frame = frame;
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e)
			{
				LogException(e);
				more = false;
			}
			// Any yielded value other than WaitForSeconds, a nested Coroutine included, resumes
			// the routine next frame, where Unity waits for a yielded Coroutine to finish.
			if (!more) c.done = true;
			else c.resume_at = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
		}

		internal static GameObject Clone(GameObject original, Vector3? position, Quaternion? rotation)
		{
			var map = new Dictionary<Object, Object>();
			var copy = Copy(original, null, map, original.name + "(Clone)");
			foreach (var c in map.Values.OfType<Component>())
				foreach (var f in Fields(c.GetType()))
					if (f.GetValue(c) is Object o && map.TryGetValue(o, out var mapped))
						f.SetValue(c, mapped);
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			Enable(Subtree(copy).Where(g => g.activeInHierarchy).ToList());
			return copy;
		}

		static IEnumerable<FieldInfo> Fields(Type t)
		{
			for (; t != typeof(Component) && t != null; t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (typeof(Object).IsAssignableFrom(f.FieldType)) yield return f;
		}

		static readonly MethodInfo memberwise = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

		static GameObject Copy(GameObject g, Transform parent, Dictionary<Object, Object> map, string name)
		{
			var copy = new GameObject(name) { active_self = g.active_self, tag = g.tag };
			map[g] = copy;
			copy.transform.parent = parent;
			copy.transform.local_position = g.transform.local_position;
			copy.transform.local_rotation = g.transform.local_rotation;
			map[g.transform] = copy.transform;
			foreach (var c in g.components.Skip(1))
			{
				// MemberwiseClone copies every field, private ones too, and leaves arrays and
				// lists shared with the original, where Unity's Instantiate copies only serialized
				// fields and gives the copy its own collections.
				var cc = (Component)memberwise.Invoke(c, null);
				cc.owner = copy;
				if (cc is MonoBehaviour mb) mb.awoken = mb.started = false;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (var child in g.transform.children.ToList())
				Copy(child.gameObject, copy.transform, map, child.name);
			return copy;
		}

		internal static void Destroy(GameObject g, float t)
		{
			if (g != null) doomed.Add((g, Time.time + t));
		}

		/// <summary>
		/// Only marks and unlinks: neither OnDisable nor OnDestroy is sent, as Unity would send to
		/// destroyed scripts.
		/// </summary>
		static void Kill(GameObject g)
		{
			foreach (var o in Subtree(g).ToList())
			{
				o.destroyed = true;
				foreach (var c in o.components) c.destroyed = true;
				objects.Remove(o);
			}
			g.transform.parent?.children.Remove(g.transform);
		}

		static IEnumerable<MonoBehaviour> Running() =>
			objects.Where(g => g.activeInHierarchy).SelectMany(Scripts).Where(s => s.enabled).ToList();

		// One frame of Unity's player loop.
		public static void Step()
		{
			frame++;
			// Each frame lasts a fixed 0.02 s times timeScale, where Unity's frame time follows
			// the real clock.
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var s in Running().Where(s => !s.started))
			{
				s.started = true;
				if (Call(s, "Start") is IEnumerator e) s.StartCoroutine(e);
			}
			// Physics runs once a frame with deltaTime and FixedUpdate is never called, unlike
			// Unity's fixed-timestep loop.
			Physics.Step(Time.deltaTime);
			foreach (var s in Running()) if (!s.destroyed) Call(s, "Update");
			foreach (var c in coroutines.ToList())
				if (!c.done && c.frame != frame && Time.time >= c.resume_at && !c.owner.destroyed) Advance(c);
			coroutines.RemoveAll(c => c.done || c.owner.destroyed);
			foreach (var i in invokes.ToList())
				if (Time.time >= i.at && !i.owner.destroyed)
				{
					i.at += i.rate;
					Call(i.owner, i.method);
				}
			foreach (var s in Running()) if (!s.destroyed) Call(s, "LateUpdate");
			GUI.Frame(Running().Where(s => Has(s, "OnGUI")).ToList());
			foreach (var d in doomed.Where(d => d.at <= Time.time).ToList())
			{
				doomed.Remove(d);
				if (d.target != null) Kill(d.target);
			}
			Input.EndFrame();
			if (pending_scene != null)
			{
				string next = pending_scene;
				pending_scene = null;
				LoadScene(next);
			}
		}

		internal static void RequestScene(string name) => pending_scene = name;
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed size, where Unity reports the real window.
		/// </summary>
		public static int width => 1280;
		public static int height => 800;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Output.WriteLine($"[log] {message}");
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name)
		{
			Engine.Output.WriteLine($"[load] {name}");
			Engine.RequestScene(name);
		}

		/// <summary>
		/// Prints the address instead of opening it.
		/// </summary>
		public static void OpenURL(string url) => Engine.Output.WriteLine($"[open] {url}");

		public static void Quit()
		{
			// Only prints and sets the flag the host polls; no OnApplicationQuit is sent as in
			// Unity.
			Engine.Output.WriteLine("[quit]");
			Engine.QuitRequested = true;
		}
	}

	// Kept in a JSON file across launches; the host names the file.
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static Store store = new Store();
		static string file;

		public static void Open(string path)
		{
			file = path;
			store = File.Exists(path) ? System.Text.Json.JsonSerializer.Deserialize<Store>(File.ReadAllText(path)) : new Store();
		}

		static void Save()
		{
			if (file != null) File.WriteAllText(file, System.Text.Json.JsonSerializer.Serialize(store));
		}

		public static int GetInt(string key, int value = 0) => store.ints.TryGetValue(key, out int v) ? v : value;
		public static string GetString(string key, string value = "") => store.strings.TryGetValue(key, out string v) ? v : value;

		/// <summary>
		/// Writes the file on every set, where Unity writes on quit or on PlayerPrefs.Save.
		/// </summary>
		public static void SetInt(string key, int value)
		{
			store.ints[key] = value;
			Save();
		}

		public static void SetString(string key, string value)
		{
			store.strings[key] = value;
			Save();
		}
	}
}
