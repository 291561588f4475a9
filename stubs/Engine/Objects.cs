// Stand-in for the game engine's (UnityEngine) object model: objects, game objects, components,
// behaviours and transforms, working on the in-memory scene that EngineHost runs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		/// <summary>
		/// This stub gives only the name, unlike Unity, whose ToString adds the object's type in
		/// parentheses after the name.
		/// </summary>
		public override string ToString() { return name; }

		public static Object Instantiate(Object original) { return EngineHost.Instantiate(original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return EngineHost.Instantiate(original, position, rotation); }
		/// <summary>
		/// The object is destroyed at once in this stub and no OnDisable or OnDestroy is sent,
		/// unlike Unity, which delays destruction to the end of the current frame and calls those
		/// messages.
		/// </summary>
		public static void Destroy(Object obj) { EngineHost.Destroy(obj); }
		/// <summary>
		/// The body is empty in this stub, unlike Unity, which keeps the object alive through later
		/// scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { }

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in EngineHost.SceneObjects())
				if (go.activeInHierarchy)
				{
					Component c = go.GetComponent(type);
					if (c) return c;
				}
			return null;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			EngineHost.Register(this);
		}

		public Transform transform { get; }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Deactivating sends nothing in this stub, unlike Unity, which calls OnDisable on the
		/// object's enabled scripts; only activation reaches EngineHost.
		/// </summary>
		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) EngineHost.Activated(this);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (!c.destroyed && c is T found) return found;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (!c.destroyed && c is T t) found.Add(t);
			return found.ToArray();
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (activeInHierarchy) EngineHost.Awaken(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		/// By name among active objects; a path with '/' walks down from a root ("/A/B") or any object ("A/B").
		public static GameObject Find(string name)
		{
			string[] path = name.TrimStart('/').Split('/');
			foreach (GameObject go in EngineHost.SceneObjects())
			{
				if (!go.activeInHierarchy || go.name != path[0] || (name.StartsWith("/") && go.transform.parent != null)) continue;
				Transform t = go.transform;
				for (int i = 1; i < path.Length && t != null; i++)
					t = t.children.Find(c => c.gameObject.activeInHierarchy && c.name == path[i]);
				if (t != null) return t.gameObject;
			}
			return null;
		}

		/// <summary>
		/// A tag that no object uses gives null in this stub, whether or not it is defined, unlike
		/// Unity, which throws for a tag that is not defined.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in EngineHost.SceneObjects())
				if (go.activeInHierarchy && go.tag == tag) return go;
			return null;
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!EngineHost.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public void BroadcastMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (GameObject go in EngineHost.Subtree(this))
				if (go.activeInHierarchy) received |= EngineHost.Send(go, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("BroadcastMessage " + methodName + " has no receiver!");
		}

		public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { gameObject.BroadcastMessage(methodName, options); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				bool was = isEnabled;
				isEnabled = value;
				// Only a change from false to true sends anything in this stub, unlike Unity,
				// which also calls OnDisable when a script is switched off.
				if (!was && value) EngineHost.Enabled(this);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string methodName, float time) { EngineHost.Schedule(this, methodName, time, -1); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { EngineHost.Schedule(this, methodName, time, repeatRate); }
		public void CancelInvoke() { EngineHost.Cancel(this, null); }
		public void CancelInvoke(string methodName) { EngineHost.Cancel(this, methodName); }
		public bool IsInvoking() { return EngineHost.IsInvoking(this, null); }
		public bool IsInvoking(string methodName) { return EngineHost.IsInvoking(this, methodName); }

		public void StartCoroutine(IEnumerator routine) { EngineHost.StartCoroutine(this, routine); }
		public void StartCoroutine(string methodName) { EngineHost.StartCoroutine(this, (IEnumerator)EngineHost.Call(this, methodName, null)); }
	}

	public class Transform : Component
	{
		Vector3 localPosition;
		Quaternion local = Quaternion.identity;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? local : parentTransform.rotation * local; }
			set { local = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Quaternion localRotation { get { return local; } set { local = value; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		/// Keeps the world position and rotation, as the engine does.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform GetChild(int index) { return children[index]; }

		public void Translate(float x, float y, float z) { position += rotation * new Vector3(x, y, z); }

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			if (d != Vector3.zero) rotation = Quaternion.LookRotation(d);
		}

		internal void CopyLocal(Transform from)
		{
			localPosition = from.localPosition;
			local = from.local;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}
