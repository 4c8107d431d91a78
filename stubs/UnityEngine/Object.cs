// Stands in for UnityEngine.Object: Unity's null, names, Instantiate (tree clone with serialized fields), Destroy, Find.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string mName;

		public virtual string name { get { return mName; } set { mName = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return ReferenceEquals(this, o) || o == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return destroyed ? "null" : name + " (" + GetType().FullName + ")"; }

		public static Object Instantiate(Object original)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is GameObject || original is Component) return Instantiate(original, null, null);
			Object copy = (Object)original.MemberwiseClone();
			copy.name = original.name + "(Clone)";
			return copy;
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Instantiate(original, (Vector3?)position, rotation); }
		static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject src = original is Component c ? c.gameObject : original as GameObject;
			if (src == null) return Instantiate(original);
			var map = new Dictionary<Object, Object>();
			Clone(src, map, position, rotation);
			return map[original];
		}

		public static void Destroy(Object obj) { if (obj != null) Host.destroyQueue.Add(obj); }
		public static void DestroyImmediate(Object obj) { if (obj != null) obj.Kill(); }
		internal virtual void Kill() { destroyed = true; }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject g = target is Component c ? c.gameObject : target as GameObject;
			if (g != null) g.transform.root.gameObject.keep = true;
		}

		public static Object[] FindObjectsOfType(Type type) { return Host.Find(type, false); }
		public static T[] FindObjectsOfType<T>() where T : Object { return (T[])Host.Find(typeof(T), false); }

		// Copy of a GameObject tree: fresh components (field initializers run), then the fields Unity serializes,
		// references into the source tree pointed at the copies; the copy joins the scene (Awake/OnEnable).
		internal static GameObject Clone(GameObject src, Dictionary<Object, Object> map, Vector3? pos = null, Quaternion? rot = null)
		{
			GameObject root = CopyTree(src, null, map);
			root.name = src.name + "(Clone)";
			root.transform.localPosition = pos ?? src.transform.position;
			root.transform.localRotation = rot ?? src.transform.rotation;
			foreach (var kv in map)
				if (kv.Key is Component sc && !(sc is Transform)) CopyFields(sc, (Component)kv.Value, map);
			Host.GoLive(root);
			return root;
		}

		static GameObject CopyTree(GameObject s, Transform parent, Dictionary<Object, Object> map)
		{
			var d = new GameObject(s.name, false) { tag = s.tag, layer = s.layer };
			d.activeSelf0 = s.activeSelf;
			map[s] = d;
			Transform st = s.transform, dt = d.transform;
			dt.parent0 = parent;
			if (parent != null) parent.children.Add(dt);
			dt.localPosition = st.localPosition; dt.localRotation = st.localRotation; dt.localScale = st.localScale;
			map[st] = dt;
			foreach (Component c in s.components)
				if (!(c is Transform) && !c.destroyed)
				{
					Component n = d.Attach(c.GetType());
					if (c is Behaviour b) ((Behaviour)n).enabled0 = b.enabled0;
					map[c] = n;
				}
			foreach (Transform ch in st.children.ToArray()) if (!ch.destroyed) CopyTree(ch.gameObject, dt, map);
			return d;
		}

		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

		// Stand-in types (this assembly) keep their whole state in fields: all are copied but delegates.
		// Game scripts: public fields, not [NonSerialized] or readonly, of serializable kinds.
		internal static FieldInfo[] SerializedFields(Type t)
		{
			if (fieldCache.TryGetValue(t, out FieldInfo[] fs)) return fs;
			var list = new List<FieldInfo>();
			for (Type x = t; x != null && x != typeof(MonoBehaviour) && x != typeof(Behaviour) && x != typeof(Component) && x != typeof(Object) && x != typeof(object); x = x.BaseType)
				foreach (FieldInfo f in x.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					// For game scripts only public fields are kept here. Unity also serializes
					// private fields marked with SerializeField, so such fields are not copied by
					// Instantiate in this stub.
					if (x.Assembly == typeof(Object).Assembly || f.IsPublic && Serializable(f.FieldType))
						list.Add(f);
				}
			return fieldCache[t] = list.ToArray();
		}

		static bool Serializable(Type t)
		{
			if (t.IsArray) t = t.GetElementType();
			else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) t = t.GetGenericArguments()[0];
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsValueType && !t.IsGenericType
				|| t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && !typeof(IEnumerable).IsAssignableFrom(t);
		}

		internal static void CopyFields(object s, object d, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in SerializedFields(s.GetType())) f.SetValue(d, CopyValue(f.GetValue(s), f.FieldType, map));
		}

		static object CopyValue(object v, Type t, Dictionary<Object, Object> map)
		{
			if (v == null) return null;
			if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
			if (v is Array a)
			{
				Array n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(CopyValue(a.GetValue(i), n.GetType().GetElementType(), map), i);
				return n;
			}
			Type vt = v.GetType();
			if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
			{
				var l = (IList)Activator.CreateInstance(vt);
				foreach (object e in (IList)v) l.Add(CopyValue(e, null, map));
				return l;
			}
			if (vt.IsClass && vt != typeof(string) && vt.IsDefined(typeof(SerializableAttribute), false) && vt.Assembly != typeof(Object).Assembly && !(v is Delegate) && vt.GetConstructor(Type.EmptyTypes) != null)
			{
				object n = Activator.CreateInstance(vt);
				CopyFields(v, n, map);
				return n;
			}
			return v;
		}

		// Unity's serialized fields are never null: strings "", arrays and lists empty, serializable classes made.
		internal static void Normalize(object c)
		{
			foreach (FieldInfo f in SerializedFields(c.GetType()))
			{
				if (f.GetValue(c) != null || f.DeclaringType.Assembly == typeof(Object).Assembly) continue;
				Type t = f.FieldType;
				if (t == typeof(string)) f.SetValue(c, "");
				else if (t.IsArray) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
				else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(t));
				else if (t.IsClass && !typeof(Object).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null) f.SetValue(c, Activator.CreateInstance(t));
			}
		}
	}
}
