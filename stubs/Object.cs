// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform. Plain objects in one world that Engine runs frame by frame.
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
		string ownName;

		public virtual string name { get { return ownName; } set { ownName = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override string ToString() { return name; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if ((object)obj != null) Engine.destroys.Add((obj, Time.time + t));
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(object)original).gameObject;
			GameObject copy = Copy(source, null);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (original is GameObject) return (T)(object)copy;
			return (T)(object)copy.comps[source.comps.IndexOf((Component)(object)original)];
		}

		static GameObject Copy(GameObject source, Transform parent)
		{
			var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer, activeSelf = source.activeSelf };
			Transform st = source.transform, ct = copy.transform;
			ct.parentField = parent;
			if (parent != null) parent.children.Add(ct);
			ct.localPosition = st.localPosition; ct.localRotation = st.localRotation; ct.localScale = st.localScale;
			foreach (Component c in source.comps.Skip(1))
			{
				Component n = copy.Add(c.GetType());
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (t == typeof(MonoBehaviour)) continue;
						object v = f.GetValue(c);
						// Field values are copied as they stand and arrays are shallow-cloned, so
						// a reference to another object of the source hierarchy still points into
						// the source, whereas Unity redirects such references to the matching
						// objects of the clone.
						f.SetValue(n, v is Array a ? a.Clone() : v);
					}
			}
			foreach (Transform child in st.children) Copy(child.gameObject, ct);
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> comps = new List<Component>();
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			Add(typeof(Transform));
		}

		public Transform transform { get { return (Transform)comps[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive(bool value) { activeSelf = value; }

		internal Component Add(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			comps.Add(c);
			if (Engine.objects.Contains(this)) Engine.all.Add(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)Add(typeof(T)); }
		public T GetComponent<T>() { return comps.OfType<T>().FirstOrDefault(); }
		public T GetComponentInChildren<T>() { return transform.GetComponentInChildren<T>(); }

		public static GameObject Find(string name)
		{
			// Matches the whole name only, while Unity treats a name containing '/' as a path
			// through the hierarchy.
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		public T GetComponentInChildren<T>()
		{
			if (!gameObject.activeInHierarchy) return default(T);
			T own = GetComponent<T>();
			if (own != null) return own;
			foreach (Transform child in transform.children)
			{
				T found = child.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return default(T);
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T found = t.GetComponent<T>();
				if (found != null) return found;
			}
			return default(T);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Call { target = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}
		public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(c => c.target == this && c.method == methodName); }
		public bool IsInvoking(string methodName) { return Engine.invokes.Exists(c => c.target == this && c.method == methodName); }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) Engine.coroutines.Add((this, routine));
			return new Coroutine();
		}
		public void StopAllCoroutines() { Engine.coroutines.RemoveAll(c => c.owner == this); }

		public static void print(object message) { Engine.Write(message == null ? "Null" : message.ToString()); }
	}

	public class Coroutine { }

	public class Transform : Component, IEnumerable
	{
		internal Transform parentField;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentField; }
			set
			{
				Vector3 p = position; Quaternion r = rotation;
				if (parentField != null) parentField.children.Remove(this);
				parentField = value;
				if (value != null) value.children.Add(this);
				position = p; rotation = r;
			}
		}
		public Transform root { get { return parentField == null ? this : parentField.root; } }

		public Vector3 position
		{
			// Local offsets are rotated by the parent but never scaled; Unity also applies the
			// parents' scale, so a scaled parent places children differently there.
			get { return parentField == null ? localPosition : parentField.position + parentField.rotation * localPosition; }
			set { localPosition = parentField == null ? value : Quaternion.Inverse(parentField.rotation) * (value - parentField.position); }
		}
		public Quaternion rotation
		{
			get { return parentField == null ? localRotation : parentField.rotation * localRotation; }
			set { localRotation = parentField == null ? value : Quaternion.Inverse(parentField.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.magnitude > 1e-5f) rotation = Quaternion.LookRotation(d);
		}
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}
}
