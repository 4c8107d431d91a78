// Stands in for UnityEngine.Time, Application, PlayerPrefs and AndroidJavaClass/AndroidJavaObject (dispatch to stubs/Android).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		internal static float dt, now, fixedNow, real;
		internal static bool inFixed;
		public static float deltaTime { get { return inFixed ? fixedDeltaTime : dt; } }
		public static float time { get { return inFixed ? fixedNow : now; } }
		public static float realtimeSinceStartup { get { return real; } }
		public static int frameCount { get { return Host.frame; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeScale { get; set; } = 1f;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static bool isPlaying { get { return true; } }
		/// <summary>
		/// Always reports Android in this stub, whatever the machine it runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static int targetFrameRate { get; set; } = -1;

		public static void LoadLevel(string name) { Host.pendingLevel = name; Host.pendingOp = null; }
		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			Host.pendingLevel = levelName;
			return Host.pendingOp = new AsyncOperation();
		}
		public static void Quit() { Host.OnQuit?.Invoke(); }
		public static void OpenURL(string url) { Host.OnOpenURL?.Invoke(url); }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value ?? ""; }
		public static void DeleteAll() { values.Clear(); }
	}

	public class AndroidJavaObject
	{
		internal Type type;
		internal string className;

		public void CallStatic(string methodName, params object[] args) { Dispatch(methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args)
		{
			object r = Dispatch(methodName, args);
			if (r == null) return default(T);
			return r is T t ? t : (T)Convert.ChangeType(r, typeof(T));
		}

		// Finds the C# stand-in whose full name is the Java class name and calls its public static method.
		object Dispatch(string name, object[] args)
		{
			args = args ?? new object[0];
			// A missing class or method is only logged here and returns null, where Unity's
			// Android bridge throws an AndroidJavaException.
			if (type == null) { Host.Log("AndroidJavaClass: no class " + className + " (" + name + ")"); return null; }
			for (int pass = 0; pass < 2; pass++)
				foreach (MethodInfo m in type.GetMethods(BindingFlags.Public | BindingFlags.Static).Where(x => x.Name == name))
				{
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length != args.Length) continue;
					object[] conv = new object[args.Length];
					bool ok = true;
					for (int i = 0; i < args.Length && ok; i++)
					{
						Type pt = ps[i].ParameterType;
						if (args[i] == null || pt.IsInstanceOfType(args[i])) conv[i] = args[i];
						else if (pass == 0) ok = false;
						else try { conv[i] = Convert.ChangeType(args[i], pt); } catch (Exception) { ok = false; }
					}
					if (!ok) continue;
					try { return m.Invoke(null, conv); }
					catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
				}
			Host.Log("AndroidJavaClass: no method " + className + "." + name + " for " + args.Length + " arguments");
			return null;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
			this.className = className;
			type = Host.Assemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null);
		}
	}
}
