// Stands in for the Unity player loop: the console player and tests drive frames, scenes, prefs and input through it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class Host
	{
		public static Action<string> SceneLoader;
		public static Action OnQuit;
		public static Action<string> OnOpenURL;
		public static Action<Exception> OnError;
		public static float FrameStep = 1f / 30f;
		public static string ResourcesRoot = Path.Combine(AppContext.BaseDirectory, "Resources");

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> comps = new List<Component>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Inv> invokes = new List<Inv>();
		internal static string pendingLevel;
		internal static AsyncOperation pendingOp;
		internal static int frame;

		internal sealed class Inv { public MonoBehaviour b; public string m; public float at, rep; public bool dead; }

		// One whole frame: time, Start, FixedUpdate, Update, Invoke, coroutines, LateUpdate, end of frame, destroys, scene switch.
		public static void Step()
		{
			frame++;
			// Each frame advances game time by the fixed FrameStep times timeScale, and Time.real
			// by FrameStep, whatever the wall clock does, so runs repeat exactly, unlike Unity,
			// where frame time is measured.
			Time.dt = FrameStep * Time.timeScale;
			Time.now += Time.dt;
			Time.real += FrameStep;
			Starts();
			for (int n = 0; Time.fixedDeltaTime > 0f && Time.fixedNow + Time.fixedDeltaTime <= Time.now; n++)
			{
				// After ten fixed steps in one frame, the fixed clock jumps to the frame time and
				// the rest are dropped; Unity bounds catch-up by Time.maximumDeltaTime instead.
				// With fixedDeltaTime 0.02, at most 0.2 s of FixedUpdate runs per frame here.
				if (n == 10) { Time.fixedNow = Time.now; break; }
				Time.fixedNow += Time.fixedDeltaTime;
				Time.inFixed = true;
				try { Each("FixedUpdate"); }
				finally { Time.inFixed = false; }
			}
			Each("Update");
			foreach (Inv i in invokes.ToArray())
			{
				if (i.dead || i.b.destroyed) { i.dead = true; continue; }
				if (Time.now < i.at) continue;
				if (i.rep > 0f) i.at += i.rep; else i.dead = true;
				if (!i.b.Call(i.m, null, false)) Log("Trying to Invoke method: " + i.b.GetType().Name + "." + i.m + " couldn't be called.");
			}
			invokes.RemoveAll(i => i.dead);
			Coroutines(false);
			Each("LateUpdate");
			Coroutines(true);
			Destroys();
			Input.EndFrame();
			if (pendingLevel != null)
			{
				AsyncOperation op = pendingOp;
				// An async load moves forward by a fixed 0.3 each frame, not by real loading. From
				// 0 it reads 0.3, 0.6 and then 0.9 (clamped by Math.Min), and the scene switches
				// on the fourth frame.
				if (op != null && op.progress < 0.9f) op.progress = Math.Min(0.9f, op.progress + 0.3f);
				else SwitchScene(op);
			}
			objects.RemoveAll(g => g.destroyed);
			comps.RemoveAll(c => c.destroyed);
		}

		static void Starts()
		{
			for (bool any = true; any;)
			{
				any = false;
				foreach (Component c in comps.ToArray())
					if (!c.destroyed && c.live && !c.started) { c.started = any = true; c.Send("Start"); }
			}
		}

		static void Each(string message)
		{
			foreach (Component c in comps.ToArray())
				if (!c.destroyed && c.live && c.started) c.Send(message);
		}

		static void Coroutines(bool endOfFrame)
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done) continue;
				if (c.owner.destroyed || !c.owner.go.activeInHierarchy) { c.done = true; continue; }
				if (c.wait is WaitForEndOfFrame != endOfFrame) continue;
				bool ready = c.wait is WaitForEndOfFrame || (c.wait is AsyncOperation op ? op.done : c.wait is Coroutine co ? co.done
					: frame > c.frame && (!(c.wait is WaitForSeconds) || Time.now >= c.until));
				if (ready) Advance(c);
			}
			coroutines.RemoveAll(c => c.done);
		}

		internal static Coroutine StartCo(MonoBehaviour b, System.Collections.IEnumerator e, string method)
		{
			if (e == null) return null;
			if (b.destroyed || !b.go.activeInHierarchy)
			{
				Log("Coroutine couldn't be started because the game object '" + b.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { owner = b, e = e, method = method };
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			try { if (!c.e.MoveNext()) { c.done = true; return; } }
			catch (Exception ex) { c.done = true; Report(ex); return; }
			c.wait = c.e.Current;
			c.frame = frame;
			if (c.wait is WaitForSeconds w) c.until = Time.now + w.seconds;
		}

		static void Destroys()
		{
			while (destroyQueue.Count > 0)
			{
				Object[] list = destroyQueue.ToArray();
				destroyQueue.Clear();
				foreach (Object o in list) o.Kill();
			}
		}

		static void SwitchScene(AsyncOperation op)
		{
			string name = pendingLevel;
			pendingLevel = null;
			pendingOp = null;
			foreach (GameObject g in objects.ToArray())
				if (!g.destroyed && g.transform.parent0 == null && !g.keep) g.Kill();
			Destroys();
			Application.loadedLevelName = name;
			if (op != null) { op.progress = 1f; op.done = true; }
			if (SceneLoader != null) SceneLoader(name);
			else
			{
				string file = Path.Combine(AppContext.BaseDirectory, "Scenes", name + ".scene");
				if (File.Exists(file)) LoadScene(file); else Log("No scene file " + file);
			}
		}

		// Reads a scene file (the prefab text form, several roots allowed), builds and wires it, then runs Awake/OnEnable in file order.
		public static GameObject LoadScene(string file)
		{
			List<GameObject> roots = PrefabText.Parse(file);
			GoLive(roots.ToArray());
			return roots.FirstOrDefault();
		}

		internal static void GoLive(params GameObject[] roots)
		{
			foreach (GameObject r in roots)
				foreach (GameObject g in r.Tree())
					if (!g.live) { g.live = true; objects.Add(g); comps.AddRange(g.components); }
			foreach (GameObject r in roots) SyncTree(r);
		}

		internal static void SyncTree(GameObject root)
		{
			foreach (GameObject g in root.Tree().ToArray())
				foreach (Component c in g.components.ToArray()) c.Sync();
		}

		internal static IEnumerable<GameObject> Live() { return objects.Where(g => !g.destroyed); }

		internal static Object[] Find(Type t, bool all)
		{
			var list = new List<Object>();
			IEnumerable<GameObject> gos = all ? Live().Concat(Resources.Templates()) : Live().Where(g => g.activeInHierarchy);
			foreach (GameObject g in gos)
			{
				if (t.IsInstanceOfType(g)) list.Add(g);
				foreach (Component c in g.components) if (t.IsInstanceOfType(c)) list.Add(c);
			}
			if (all) list.AddRange(Resources.cache.Values.Where(o => o != null && !(o is GameObject) && t.IsInstanceOfType(o)));
			Array a = Array.CreateInstance(typeof(Object).IsAssignableFrom(t) ? t : typeof(Object), list.Count);
			for (int i = 0; i < list.Count; i++) a.SetValue(list[i], i);
			return (Object[])a;
		}

		internal static object Run(object target, MethodInfo m, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Report(e.InnerException); return null; }
		}

		internal static void Report(Exception e)
		{
			if (OnError != null) OnError(e); else Console.Error.WriteLine("[engine] " + e);
		}

		internal static void Log(string message) { Console.Error.WriteLine("[engine] " + message); }

		// Destroys every object without callbacks and clears prefs, time, pending loads and caches.
		public static void Reset()
		{
			foreach (GameObject g in objects) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
			objects.Clear(); comps.Clear(); destroyQueue.Clear(); coroutines.Clear(); invokes.Clear();
			pendingLevel = null; pendingOp = null; frame = 0;
			Time.dt = Time.now = Time.fixedNow = Time.real = 0f;
			Time.timeScale = 1f; Time.fixedDeltaTime = 0.02f;
			PlayerPrefs.values.Clear();
			Resources.cache.Clear();
			Application.loadedLevelName = "";
			Input.EndFrame();
			Input.acceleration = Vector3.zero;
			Input.touches = new Touch[0];
		}

		// Escape released: Input.GetKeyUp(KeyCode.Escape) is true during the next frame only.
		public static void PressEscape() { Input.KeyUp(KeyCode.Escape); }
		public static void Tilt(float x) { Vector3 a = Input.acceleration; Input.acceleration = new Vector3(x, a.y, a.z); }

		public static void LoadPrefs(string path)
		{
			PlayerPrefs.values.Clear();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] p = line.Split('\t');
				if (p.Length != 3) continue;
				string k = Unescape(p[1]), v = Unescape(p[2]);
				if (p[0] == "i" && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) PlayerPrefs.values[k] = i;
				else if (p[0] == "s") PlayerPrefs.values[k] = v;
			}
		}

		// One key a line: i|s TAB key TAB value, with \\ \t \n \r escaped.
		public static void SavePrefs(string path)
		{
			File.WriteAllLines(path, PlayerPrefs.values.OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv =>
				(kv.Value is int ? "i\t" : "s\t") + Escape(kv.Key) + "\t" + Escape(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))));
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			var b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length) { c = s[++i]; c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c; }
				b.Append(c);
			}
			return b.ToString();
		}

		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		static int scanned;

		internal static Assembly[] Assemblies()
		{
			Assembly entry = Assembly.GetEntryAssembly();
			if (scanned == 0 && entry != null)
			{
				foreach (AssemblyName r in entry.GetReferencedAssemblies()) try { Assembly.Load(r); } catch (Exception) { }
				try { Assembly.Load("Assembly-CSharp"); } catch (Exception) { }
			}
			return AppDomain.CurrentDomain.GetAssemblies();
		}

		// A component type by simple name across the loaded assemblies (game types, in the global namespace, win).
		internal static Type FindType(string name)
		{
			if (types.TryGetValue(name, out Type t)) return t;
			Assembly[] all = Assemblies();
			if (all.Length != scanned)
			{
				scanned = all.Length;
				foreach (Assembly a in all)
				{
					Type[] ts;
					try { ts = a.GetTypes(); } catch (ReflectionTypeLoadException e) { ts = e.Types.Where(x => x != null).ToArray(); }
					foreach (Type x in ts)
						if (typeof(Component).IsAssignableFrom(x) && (!types.ContainsKey(x.Name) || x.Namespace == null)) types[x.Name] = x;
				}
			}
			return types.TryGetValue(name, out t) ? t : null;
		}
	}
}
