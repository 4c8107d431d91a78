// Stands in for UnityEngine.Resources: prefab text files become inactive templates, art files blank assets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, null); }

		// <ResourcesRoot>/<path>.prefab gives a template GameObject (out of the scene); other extensions a blank asset.
		internal static Object Load(string path, Type want)
		{
			if (cache.TryGetValue(path, out Object o)) return o;
			string file = Locate(path);
			if (file != null && file.EndsWith(".prefab", StringComparison.OrdinalIgnoreCase)) o = PrefabText.Parse(file).FirstOrDefault();
			else if (file != null)
			{
				string ext = Path.GetExtension(file).ToLowerInvariant();
				string kind = ext == ".png" || ext == ".jpg" || ext == ".jpeg" || ext == ".tga" || ext == ".psd" ? "Texture2D"
					: ext == ".wav" || ext == ".ogg" || ext == ".mp3" ? "AudioClip" : ext == ".ttf" || ext == ".otf" ? "Font"
					: ext == ".mat" ? "Material" : null;
				Type t = kind != null ? typeof(Object).Assembly.GetType("UnityEngine." + kind) : null;
				// When a type is asked for and the file's kind doesn't fit it, this stub makes a
				// blank asset of the requested type, where Unity's Load would return null. The
				// cache is keyed on the path alone, so a later Load with another type gets the
				// first result back.
				if (want != null && typeof(Object).IsAssignableFrom(want) && (t == null || !want.IsAssignableFrom(t)) && !want.IsAbstract) t = want;
				if (t == null || t == typeof(GameObject)) o = new GameObject(Path.GetFileNameWithoutExtension(file), false);
				else { o = NewAsset(t); o.name = Path.GetFileNameWithoutExtension(file); }
			}
			return cache[path] = o;
		}

		// Finds the file whatever the case of its path, preferring a .prefab.
		static string Locate(string path)
		{
			string dir = Host.ResourcesRoot;
			string[] parts = path.Replace('\\', '/').Split('/');
			for (int i = 0; i < parts.Length - 1; i++)
			{
				if (!Directory.Exists(dir)) return null;
				string d = Path.Combine(dir, parts[i]);
				dir = Directory.Exists(d) ? d : Directory.GetDirectories(dir).FirstOrDefault(x => string.Equals(Path.GetFileName(x), parts[i], StringComparison.OrdinalIgnoreCase));
				if (dir == null) return null;
			}
			if (!Directory.Exists(dir)) return null;
			string name = parts[parts.Length - 1];
			var files = Directory.GetFiles(dir).Where(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase))
				.OrderBy(f => Path.GetFileNameWithoutExtension(f) == name ? 0 : 1).ThenBy(f => f.EndsWith(".prefab") ? 0 : 1).ToList();
			return files.FirstOrDefault();
		}

		internal static Object NewAsset(Type t)
		{
			ConstructorInfo c = t.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
			if (c == null) return (Object)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
			return (Object)c.Invoke(c.GetParameters().Select(p => p.ParameterType == typeof(int) ? (object)1 : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray());
		}

		internal static IEnumerable<GameObject> Templates() { return cache.Values.OfType<GameObject>().SelectMany(g => g.Tree()); }

		public static Object[] FindObjectsOfTypeAll(Type type) { return Host.Find(type, true); }
		/// <summary>
		/// Does nothing in this stub, whereas Unity frees the asset from memory.
		/// </summary>
		public static void UnloadAsset(Object assetToUnload) { }
		/// <summary>
		/// Returns an operation that is already finished, whereas Unity's unloading runs
		/// asynchronously over later frames.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { done = true, progress = 1f }; }
	}

	// The text form of prefabs and scenes (DESIGN.md). A path value is looked up first below the root of the object
	// being set ("Panel/LblVersion", "." for that root), then from the file's roots by name ("Root/Child").
	internal static class PrefabText
	{
		static readonly Regex assign = new Regex(@"^(?<c>[A-Za-z_]\w*)\.(?<m>[A-Za-z_]\w*)\s*=\s*(?<v>.*)$");
		static readonly Regex obj = new Regex(@"^(?<n>.+?)(\s+#(?<t>[^\s:]+))?(?<i>\s+!inactive)?\s*(:\s*(?<c>.*))?$");

		internal static List<GameObject> Parse(string file)
		{
			var roots = new List<GameObject>();
			var stack = new List<(int, GameObject)>();
			var sets = new List<(GameObject, Match, int)>();
			string[] lines = File.ReadAllLines(file);
			for (int ln = 0; ln < lines.Length; ln++)
			{
				string line = lines[ln].TrimEnd(), text = line.Trim();
				if (text.Length == 0 || text[0] == '#') continue;
				int indent = 0;
				foreach (char ch in line) { if (ch == ' ') indent++; else if (ch == '\t') indent += 4; else break; }
				while (stack.Count > 0 && stack[stack.Count - 1].Item1 >= indent) stack.RemoveAt(stack.Count - 1);
				GameObject parent = stack.Count > 0 ? stack[stack.Count - 1].Item2 : null;
				Match m = assign.Match(text);
				if (m.Success)
				{
					if (parent != null) sets.Add((parent, m, ln + 1)); else Warn(file, ln + 1, "a setting outside any object");
					continue;
				}
				m = obj.Match(text);
				var go = new GameObject(m.Groups["n"].Value.Trim(), false);
				if (m.Groups["t"].Success) go.tag = m.Groups["t"].Value;
				go.activeSelf0 = !m.Groups["i"].Success;
				if (parent != null) { go.transform.parent0 = parent.transform; parent.transform.children.Add(go.transform); }
				else roots.Add(go);
				if (m.Groups["c"].Success)
					foreach (string cn in m.Groups["c"].Value.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0))
					{
						Type t = Host.FindType(cn);
						if (t == null) Warn(file, ln + 1, "no component type " + cn);
						else if (t != typeof(Transform)) go.Attach(t);
					}
				stack.Add((indent, go));
			}
			foreach (GameObject r in roots) foreach (GameObject g in r.Tree()) foreach (Component c in g.components) Object.Normalize(c);
			foreach (var (go, m, ln) in sets)
			{
				try { Set(go, m.Groups["c"].Value, m.Groups["m"].Value, m.Groups["v"].Value, roots); }
				catch (Exception e) { Warn(file, ln, e.Message); }
			}
			return roots;
		}

		static void Warn(string file, int line, string what) { Host.Log(file + ":" + line + ": " + what); }

		static void Set(GameObject go, string comp, string member, string value, List<GameObject> roots)
		{
			object target = comp == "GameObject" ? go : (object)(Host.FindType(comp) is Type ct ? go.GetComponent(ct) : null);
			if (target == null) throw new Exception("no component " + comp + " on " + go.name);
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
				FieldInfo f = t.GetField(member, all);
				if (f != null) { f.SetValue(target, Value(value.Trim(), f.FieldType, go, roots)); return; }
				PropertyInfo p = t.GetProperty(member, all);
				if (p != null && p.GetSetMethod(true) != null) { p.SetValue(target, Value(value.Trim(), p.PropertyType, go, roots)); return; }
			}
			throw new Exception("no member " + comp + "." + member);
		}

		static object Value(string v, Type t, GameObject go, List<GameObject> roots)
		{
			bool list = t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
			if (t.IsArray || list)
			{
				Type et = list ? t.GetGenericArguments()[0] : t.GetElementType();
				string inner = v.StartsWith("[") && v.EndsWith("]") ? v.Substring(1, v.Length - 2) : v;
				List<object> items = Split(inner).Select(s => Value(s, et, go, roots)).ToList();
				if (list) { var l = (IList)Activator.CreateInstance(t); foreach (object o in items) l.Add(o); return l; }
				Array a = Array.CreateInstance(et, items.Count);
				for (int i = 0; i < items.Count; i++) a.SetValue(items[i], i);
				return a;
			}
			if (v == "null") return null;
			if (v.StartsWith("{") && !typeof(Object).IsAssignableFrom(t))
			{
				// {field = value, ...}: a serializable class or struct, its other fields as Unity leaves them.
				object o = Activator.CreateInstance(t);
				Object.Normalize(o);
				foreach (string part in Split(v.Substring(1, v.Length - 2)))
				{
					int eq = part.IndexOf('=');
					FieldInfo f = t.GetField(part.Substring(0, eq).Trim(), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					if (f == null) throw new Exception("no member " + t.Name + "." + part.Substring(0, eq).Trim());
					f.SetValue(o, Value(part.Substring(eq + 1).Trim(), f.FieldType, go, roots));
				}
				return o;
			}
			if (v.StartsWith("@"))
			{
				Object o = Resources.Load(v.Substring(1), t);
				if (o == null) throw new Exception("no resource " + v);
				if (o is GameObject g && t != typeof(GameObject) && typeof(Component).IsAssignableFrom(t)) return g.GetComponent(t);
				return o;
			}
			if (v.StartsWith("\"")) return Convert.ChangeType(Unquote(v), t == typeof(object) ? typeof(string) : t, CultureInfo.InvariantCulture);
			if (t == typeof(string)) return v;
			if (t == typeof(bool)) return bool.Parse(v);
			if (t.IsEnum)
				return char.IsDigit(v[0]) || v[0] == '-' ? Enum.ToObject(t, int.Parse(v, CultureInfo.InvariantCulture))
					: Enum.Parse(t, string.Join(",", v.Split('|', ',').Select(s => s.Trim().Split('.').Last())));
			if (t.IsPrimitive) return Convert.ChangeType(double.Parse(v.TrimEnd('f', 'F'), CultureInfo.InvariantCulture), t, CultureInfo.InvariantCulture);
			if (v.StartsWith("("))
			{
				object[] n = Split(v.Substring(1, v.Length - 2)).Select(s => (object)float.Parse(s.TrimEnd('f', 'F'), CultureInfo.InvariantCulture)).ToArray();
				if (t == typeof(Quaternion) && n.Length == 3) return Quaternion.Euler((float)n[0], (float)n[1], (float)n[2]);
				ConstructorInfo c = t.GetConstructor(Enumerable.Repeat(typeof(float), n.Length).ToArray());
				if (c == null) throw new Exception("cannot make " + t.Name + " from " + v);
				return c.Invoke(n);
			}
			if (typeof(Object).IsAssignableFrom(t))
			{
				GameObject found = Path(v, go, roots);
				if (found == null) throw new Exception("no object at path " + v);
				if (t.IsAssignableFrom(typeof(GameObject))) return found;
				Component c = found.GetComponent(t);
				if (c == null) throw new Exception("no " + t.Name + " on " + v);
				return c;
			}
			throw new Exception("cannot read " + v + " as " + t.Name);
		}

		static GameObject Path(string path, GameObject go, List<GameObject> roots)
		{
			Transform root = go.transform.root;
			if (path == ".") return root.gameObject;
			Transform t = root.FindChild(path);
			if (t != null) return t.gameObject;
			string[] parts = path.Split(new[] { '/' }, 2);
			GameObject r = roots.FirstOrDefault(x => x.name == parts[0]);
			if (r == null || parts.Length == 1) return r;
			return r.transform.FindChild(parts[1])?.gameObject;
		}

		// Splits at top-level commas, outside quotes, brackets, braces and parentheses.
		static List<string> Split(string s)
		{
			var parts = new List<string>();
			int depth = 0, start = 0;
			bool quoted = false;
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (quoted) { if (c == '\\') i++; else if (c == '"') quoted = false; }
				else if (c == '"') quoted = true;
				else if (c == '(' || c == '[' || c == '{') depth++;
				else if (c == ')' || c == ']' || c == '}') depth--;
				else if (c == ',' && depth == 0) { parts.Add(s.Substring(start, i - start).Trim()); start = i + 1; }
			}
			string last = s.Substring(start).Trim();
			if (last.Length > 0 || parts.Count > 0) parts.Add(last);
			return parts;
		}

		static string Unquote(string v)
		{
			var b = new StringBuilder();
			for (int i = 1; i < v.Length - 1; i++)
			{
				char c = v[i];
				if (c == '\\' && i + 1 < v.Length - 1) { c = v[++i]; c = c == 'n' ? '\n' : c == 't' ? '\t' : c; }
				b.Append(c);
			}
			return b.ToString();
		}
	}
}
