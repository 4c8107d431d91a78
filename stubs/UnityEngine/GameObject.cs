// Stands in for UnityEngine.GameObject: components, activation, tags, Find, SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf0 = true, live, keep, dying;
		Transform mTrans;
		/// <summary>
		/// Any string can be set as a tag in this stub, while Unity throws when the tag is not
		/// defined in the project's tag list.
		/// </summary>
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { Host.GoLive(this); }
		internal GameObject(string name, bool _) { this.name = name; mTrans = (Transform)Attach(typeof(Transform)); }

		public Transform transform { get { return mTrans; } }
		public bool activeSelf { get { return activeSelf0; } }
		public bool activeInHierarchy { get { return activeSelf0 && (mTrans.parent0 != null ? mTrans.parent0.gameObject.activeInHierarchy : live); } }
		// Active ignoring scene membership, so a prefab template answers as its copies will.
		internal bool ActiveChain { get { return activeSelf0 && (mTrans.parent0 == null || mTrans.parent0.gameObject.ActiveChain); } }

		public void SetActive(bool value)
		{
			if (activeSelf0 == value) return;
			activeSelf0 = value;
			Host.SyncTree(this);
		}

		internal Component Attach(Type t)
		{
			var c = (Component)Activator.CreateInstance(t, true);
			c.go = this;
			components.Add(c);
			if (live) Host.comps.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type t)
		{
			if (t == typeof(Transform)) return mTrans;
			Component c = Attach(t);
			c.Sync();
			return c;
		}
		public Component AddComponent(string className)
		{
			Type t = Host.FindType(className);
			if (t == null) { Host.Log("AddComponent: no component type " + className); return null; }
			return AddComponent(t);
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type t)
		{
			foreach (Component c in components) if (t.IsInstanceOfType(c)) return c;
			return null;
		}
		public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T)); }
		public Component GetComponentInChildren(Type t) { return All(t, false).FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return All(typeof(T), includeInactive).Cast<T>().ToArray(); }
		internal List<Component> All(Type t, bool inactive)
		{
			var list = new List<Component>();
			Collect(t, inactive, list);
			return list;
		}
		void Collect(Type t, bool inactive, List<Component> list)
		{
			if (!inactive && !ActiveChain) return;
			foreach (Component c in components) if (t.IsInstanceOfType(c)) list.Add(c);
			foreach (Transform ch in mTrans.children) ch.gameObject.Collect(t, inactive, list);
		}

		internal IEnumerable<GameObject> Tree()
		{
			yield return this;
			foreach (Transform ch in mTrans.children.ToArray())
				foreach (GameObject g in ch.gameObject.Tree()) yield return g;
		}

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
				foreach (GameObject r in Host.Live())
					if (r.mTrans.parent0 == null && r.name == parts[0] && r.activeInHierarchy)
					{
						if (parts.Length == 1) return r;
						Transform t = r.mTrans.FindChild(parts[1]);
						if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
					}
				return null;
			}
			return Host.Live().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		/// <summary>
		/// A tag that is not defined just finds nothing here (null, or an empty array from
		/// FindGameObjectsWithTag), unlike Unity, which throws for an undefined tag.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return Host.Live().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.Live().Where(g => g.tag == tag && g.activeInHierarchy).ToArray(); }

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool got = false;
			if (activeInHierarchy)
				foreach (Component c in components.ToArray())
					if (c is MonoBehaviour && !c.destroyed) got |= c.Call(methodName, value, true);
			if (!got && options == SendMessageOptions.RequireReceiver) Host.Log("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		internal override void Kill()
		{
			if (destroyed || dying) return;
			dying = true;
			GameObject[] all = Tree().ToArray();
			foreach (GameObject g in all) { g.dying = true; foreach (Component c in g.components.ToArray()) c.Disable(); }
			foreach (GameObject g in all) foreach (Component c in g.components.ToArray()) if (c.awoken) { c.awoken = false; c.Send("OnDestroy"); }
			foreach (GameObject g in all)
			{
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
			}
			mTrans.parent0?.children.Remove(mTrans);
		}
	}
}
