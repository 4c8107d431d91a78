// Stands in for UnityEngine.Component, Behaviour, MonoBehaviour and the coroutine yield types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken, started, live;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go != null ? go.name : base.name; } set { if (go != null) go.name = value; else base.name = value; } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }

		public Camera camera { get { return GetComponent<Camera>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		internal virtual bool On { get { return true; } }

		// Brings the life cycle up to date: Awake on first activation, OnEnable/OnDisable as active-and-enabled changes.
		internal void Sync()
		{
			if (destroyed || go == null || go.dying) return;
			bool act = go.activeInHierarchy;
			if (act && !awoken)
			{
				awoken = true;
				Send("Awake");
				if (destroyed || go.dying) return;
				act = go.activeInHierarchy;
			}
			if (!act) foreach (Coroutine c in Host.coroutines) if (ReferenceEquals(c.owner, this)) c.done = true;
			bool want = act && On;
			if (want && !live) { live = true; Send("OnEnable"); }
			else if (!want && live) Disable();
		}

		internal void Disable() { if (live) { live = false; Send("OnDisable"); } }

		internal override void Kill()
		{
			// Destroying a Transform is ignored without any message here, unlike Unity, which also
			// refuses it but logs an error.
			if (destroyed || this is Transform) return;
			Disable();
			if (awoken) { awoken = false; Send("OnDestroy"); }
			destroyed = true;
			go.components.Remove(this);
		}

		static readonly Dictionary<(Type, string), List<MethodInfo>> methods = new Dictionary<(Type, string), List<MethodInfo>>();

		// Methods of that name with 0 or 1 parameters, any access level, most derived first.
		internal static List<MethodInfo> Methods(Type t, string name)
		{
			if (methods.TryGetValue((t, name), out var list)) return list;
			list = new List<MethodInfo>();
			for (Type x = t; x != null && x != typeof(Component); x = x.BaseType)
				foreach (MethodInfo m in x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition) list.Add(m);
			return methods[(t, name)] = list;
		}

		internal void Send(string name) { Call(name, null, false); }

		// Calls the named method: one with a parameter that takes the argument, or one with none (preferred when the argument is null).
		internal bool Call(string name, object value, bool withArg)
		{
			MethodInfo zero = null, one = null;
			object arg = value;
			foreach (MethodInfo m in Methods(GetType(), name))
			{
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 0) { zero = zero ?? m; continue; }
				if (!withArg || one != null) continue;
				Type pt = ps[0].ParameterType;
				if (value == null ? !pt.IsValueType : pt.IsInstanceOfType(value)) one = m;
				else if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(pt))
					try { arg = Convert.ChangeType(value, pt); one = m; } catch (Exception) { }
			}
			MethodInfo pick = value != null ? one ?? zero : zero ?? one;
			if (pick == null) return false;
			object r = Host.Run(this, pick, pick == zero ? null : new[] { arg });
			if (r is IEnumerator e && this is MonoBehaviour mb) mb.StartCoroutine(e);
			return true;
		}
	}

	public class Behaviour : Component
	{
		internal bool enabled0 = true;
		public bool enabled
		{
			get { return enabled0; }
			set { if (enabled0 == value) return; enabled0 = value; if (go != null) Sync(); }
		}
		internal override bool On { get { return enabled0; } }
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Host.invokes.Add(new Host.Inv { b = this, m = methodName, at = Time.time + time, rep = repeatRate }); }
		public void CancelInvoke(string methodName)
		{
			foreach (Host.Inv i in Host.invokes) if (i.b == this && (methodName == null || i.m == methodName)) i.dead = true;
		}

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCo(this, routine, null); }
		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			foreach (MethodInfo m in Methods(GetType(), methodName))
			{
				int n = m.GetParameters().Length;
				if (typeof(IEnumerator).IsAssignableFrom(m.ReturnType) && (n == 1 || value == null))
				{
					var e = (IEnumerator)Host.Run(this, m, n == 0 ? null : new[] { value });
					return e == null ? null : Host.StartCo(this, e, methodName);
				}
			}
			Host.Log("StartCoroutine: no coroutine " + methodName + " on " + GetType().Name);
			return null;
		}
		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in Host.coroutines) if (c.owner == this && c.method == methodName) c.done = true;
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator e;
		internal string method;
		internal object wait;
		internal int frame;
		internal float until;
		internal bool done;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		internal bool done;
		public float progress { get; internal set; }
	}
}
