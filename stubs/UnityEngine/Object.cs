// Stand-in for the Unity engine (namespace UnityEngine): objects, components, behaviours and
// transforms, with only the members the game calls. It draws nothing; Engine.cs steps the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal static int gNextId;
		internal int gId = ++gNextId;
		internal bool gDestroyed;

		public virtual string name { get; set; }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.gDestroyed;
			bool bNull = (object)b == null || b.gDestroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return (o == null || o is Object) && this == (Object)o; }
		public override int GetHashCode() { return gId; }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { Engine.Destroy(obj, t); }
		public static void DontDestroyOnLoad(Object target) { Engine.Root(target).gKeep = true; }
		public static Object Instantiate(Object original) { return Engine.Instantiate((GameObject)original); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Engine.Instantiate((GameObject)original, false);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Wake(copy);
			return copy;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Engine.gObjects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.gComponents)
						if (type.IsInstanceOfType(c)) return c;
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool gActive = true;
		internal bool gKeep;
		internal List<Component> gComponents = new List<Component>();
		public Transform transform;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.gObjects.Add(this);
		}

		public bool activeSelf { get { return gActive; } }
		public bool activeInHierarchy { get { return gActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public void SetActive(bool value) { gActive = value; }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			gComponents.Add(c);
			return c;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in gComponents)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public T GetComponentInChildren<T>() where T : Component
		{
			if (!activeInHierarchy) return null;
			T c = GetComponent<T>();
			foreach (Transform child in transform.gChildren)
				if (c == null) c = child.gameObject.GetComponentInChildren<T>();
			return c;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		public void SendMessage(string methodName, object value)
		{
			if (!Engine.Send(this, methodName, value)) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.gObjects)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.gObjects.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : Component { return gameObject.GetComponentInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal MonoBehaviour gOwner;
		internal IEnumerator gRoutine;
		internal object gWait;
		internal float gWaitUntil;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool gAwoken;
		internal bool gStarted;

		public void Invoke(string methodName, float time) { Engine.Schedule(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.Schedule(this, methodName, time, repeatRate); }

		public void CancelInvoke(string methodName = null)
		{
			foreach (Engine.Invocation i in Engine.gInvokes)
				if (i.gTarget == this && (methodName == null || i.gMethod == methodName)) i.gDead = true;
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { gOwner = this, gRoutine = routine };
			Engine.gCoroutines.Add(c);
			Engine.Resume(c);
			return c;
		}
	}

	// Positions are world positions plus the parent's; rotation turns about z only (the game is 2D).
	public class Transform : Component
	{
		internal Transform gParent;
		internal List<Transform> gChildren = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return gParent; }
			set
			{
				Vector3 world = position;
				if (gParent != null) gParent.gChildren.Remove(this);
				gParent = value;
				if (value != null) value.gChildren.Add(this);
				position = world;
			}
		}

		public Vector3 position
		{
			get { return gParent == null ? localPosition : gParent.position + localPosition; }
			set { localPosition = gParent == null ? value : value - gParent.position; }
		}

		public Vector3 right { get { return rotation * Vector3.right; } }
		public void Rotate(Vector3 eulerAngles) { rotation = Quaternion.Euler(new Vector3(0, 0, rotation.gAngle + eulerAngles.z)); }
		public void Translate(Vector3 translation) { position = position + rotation * translation; }
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
}
