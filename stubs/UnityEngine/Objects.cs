// Stand-in for Unity 4's object model (UnityEngine.Object, GameObject, Component, Behaviour, MonoBehaviour, Transform):
// names, tags, components, active state, destruction and copying, run by the frame loop in Host.cs.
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
		public virtual string name { get; set; }

		static bool Dead(Object o) { return (object)o == null || o.destroyed; }
		public static implicit operator bool(Object o) { return !Dead(o); }
		public static bool operator ==(Object a, Object b) { return Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object u ? this == u : o == null && Dead(this); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject src = original is Component c ? c.gameObject : (GameObject)original;
			var map = new Dictionary<object, object>();
			GameObject copy = src.Copy(null, map);
			foreach (var o in map.Values.OfType<Component>().ToList())
				o.Remap(map);
			copy.name = src.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return original is Component ? (Object)map[original] : copy;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { if (obj) Host.destroyQueue.Add(Tuple.Create(obj, Time.time + t)); }
		public static void DontDestroyOnLoad(Object target) { ((target as Component)?.gameObject ?? (GameObject)target).transform.root.gameObject.keep = true; }
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool selfActive = true, keep, prefab;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool register)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (register) Host.objects.Add(this);
		}

		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy { get { return selfActive && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		public void SetActive(bool value) { selfActive = value; }
		public void SetActiveRecursively(bool state)
		{
			selfActive = state;
			foreach (Transform c in transform.children) c.gameObject.SetActiveRecursively(state);
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.attach(this);
			return c;
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.attach(this);
			return c;
		}
		public Component[] GetComponents(Type type) { return components.Where(c => type.IsInstanceOfType(c) && !c.destroyed).ToArray(); }

		/// <summary>
		/// A tag that no object carries gives null here, unlike Unity, which throws when the tag is
		/// not defined in its tag list.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Host.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
		/// <summary>
		/// Matches the whole name only, whereas Unity's GameObject.Find reads a name containing '/'
		/// as a path through the hierarchy.
		/// </summary>
		public static GameObject Find(string name) { return Host.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }

		// as Unity's SendMessage: reaches private methods of every script on the object
		public void SendMessage(string methodName, object value = null)
		{
			bool found = false;
			foreach (var c in components.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m == null) continue;
				found = true;
				try { m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value }); }
				catch (TargetInvocationException e) { Host.Error(e.InnerException); }
			}
			if (!found) Console.WriteLine("SendMessage " + methodName + " has no receiver on " + name);
		}

		internal GameObject Copy(Transform parent, Dictionary<object, object> map)
		{
			var g = new GameObject(name, true) { tag = tag, selfActive = selfActive };
			map[this] = g;
			map[transform] = g.transform;
			g.transform.parent = parent;
			g.transform.localPosition = transform.localPosition;
			g.transform.localRotation = transform.localRotation;
			g.transform.localScale = transform.localScale;
			foreach (var c in components.Where(c => !(c is Transform)))
			{
				var n = c.Clone();
				n.attach(g);
				map[c] = n;
			}
			foreach (Transform ch in transform.children.ToList()) ch.gameObject.Copy(g.transform, map);
			return g;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal virtual void attach(GameObject g) { gameObject = g; g.components.Add(this); }
		/// <summary>
		/// A shallow copy: a list or other reference field that Remap does not replace stays shared
		/// between original and copy, while Unity's Instantiate gives the clone its own copies of
		/// serialized arrays and lists.
		/// </summary>
		internal virtual Component Clone() { return (Component)MemberwiseClone(); }

		// references inside a copied hierarchy point into the copy
		internal void Remap(Dictionary<object, object> map)
		{
			for (Type t = GetType(); t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(this);
					if (v is Object && map.TryGetValue(v, out object n)) f.SetValue(this, n);
					else if (v is Object[] arr && arr.Any(e => e != null && map.ContainsKey(e)))
					{
						var a = (Object[])arr.Clone();
						for (int i = 0; i < a.Length; i++) if (a[i] != null && map.TryGetValue(a[i], out n)) a[i] = (Object)n;
						f.SetValue(this, a);
					}
				}
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain flag here, so setting it runs no code, while Unity calls OnEnable or OnDisable
		/// on a MonoBehaviour when the value changes.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float waitUntil;
		internal bool done;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override Component Clone()
		{
			var c = (MonoBehaviour)base.Clone();
			c.awoken = c.started = false;
			return c;
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var co = new Coroutine { owner = this, routine = routine };
			Host.Step(co);
			if (!co.done) Host.coroutines.Add(co);
			return co;
		}

		public void StopAllCoroutines() { foreach (var co in Host.coroutines.Where(c => c.owner == this)) co.done = true; }

		public static void print(object message) { Debug.Log(message); }

		internal void Call(string method, params object[] args)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || m.GetParameters().Length != args.Length) return;
			try { m.Invoke(this, args); }
			catch (TargetInvocationException e) { Host.Error(e.InnerException); }
		}
	}

	public class Transform : Component
	{
		Transform _parent;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent
		{
			get { return _parent; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				_parent?.children.Remove(this);
				_parent = value;
				_parent?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform root { get { return _parent == null ? this : _parent.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int i) { return children[i]; }
		/// <summary>
		/// Looks only at direct children by exact name, whereas Unity's Transform.Find also follows
		/// a path such as "a/b" down the hierarchy.
		/// </summary>
		public Transform Find(string n) { return children.FirstOrDefault(c => c.gameObject.name == n); }
		internal Vector3 lossyScale { get { return _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale); } }

		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.position + _parent.rotation * Vector3.Scale(_parent.lossyScale, localPosition); }
			set
			{
				if (_parent == null) { localPosition = value; return; }
				Vector3 s = _parent.lossyScale, d = Quaternion.Inverse(_parent.rotation) * (value - _parent.position);
				localPosition = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
			set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		/// <summary>
		/// Adds the step turned by localRotation alone to localPosition, whereas Unity's Translate
		/// in Space.Self moves the world position along the transform's world axes, which differs
		/// once a parent is rotated or scaled.
		/// </summary>
		public void Translate(Vector3 d) { localPosition += localRotation * d; }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			if (relativeTo == Space.Self) localRotation = localRotation * Quaternion.Euler(eulerAngles);
			else rotation = Quaternion.Euler(eulerAngles) * rotation;
		}
	}

	public enum Space { World, Self }
}
