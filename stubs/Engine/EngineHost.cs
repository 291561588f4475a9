// The engine stand-in's own entry (not an engine API): the host builds a scene of GameObjects, then
// calls RunFrame for each frame and hands on keys, taps, drags and contacts. It sends the engine's
// messages by name (Awake, OnEnable, Main, Start, FixedUpdate, Update, LateUpdate, OnGUI), runs
// Invoke and coroutines on scaled time, moves rigid bodies, and records every printed line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		class Pending
		{
			public MonoBehaviour target;
			public string method;
			public float due, rate;
			public int frame;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float resumeAt;
			public int frame;
		}

		static List<GameObject> scene = new List<GameObject>();
		static List<Pending> calls = new List<Pending>();
		static List<Routine> routines = new List<Routine>();
		static bool started;
		static int frameCount;
		static bool quitting;

		/// Every line printed through Debug.Log or print, in order.
		public static List<string> Log = new List<string>();
		public static bool QuitRequested { get { return quitting; } }

		internal static void Print(string line)
		{
			Log.Add(line);
			Console.WriteLine(line);
		}

		internal static void Register(GameObject go) { scene.Add(go); }

		/// The live objects of the scene, roots and children, in the order they were made.
		public static List<GameObject> SceneObjects() { return new List<GameObject>(scene); }

		/// Takes an object and its children out of the scene: it runs nothing until a clone of it is instantiated.
		public static void MakePrefab(GameObject go)
		{
			foreach (GameObject part in Subtree(go)) scene.Remove(part);
		}

		internal static List<GameObject> Subtree(GameObject root)
		{
			List<GameObject> all = new List<GameObject> { root };
			for (int i = 0; i < all.Count; i++)
				foreach (Transform child in all[i].transform.children) all.Add(child.gameObject);
			return all;
		}

		public static void PressKey(KeyCode key) { Input.keys.Add(key); }
		public static void Tap(float x, float y) { GUI.tap = new Vector2(x, y); }
		public static void Drag(float dx, float dy) { Input.drag = new Vector2(dx, dy); }

		/// A physics contact: target gets OnTriggerEnter and OnCollisionEnter with the other's collider.
		public static void Contact(GameObject target, GameObject other)
		{
			Collider collider = other.GetComponent<Collider>();
			target.SendMessage("OnTriggerEnter", collider, SendMessageOptions.DontRequireReceiver);
			if (target) target.SendMessage("OnCollisionEnter", new Collision(collider), SendMessageOptions.DontRequireReceiver);
		}

		public static void RunFrame(float seconds)
		{
			if (!started)
			{
				started = true;
				foreach (GameObject go in SceneObjects())
					if (go.transform.parent == null && go.activeInHierarchy) Activated(go);
			}
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += seconds;

			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in scene)
				foreach (Component c in go.components)
					if (c is MonoBehaviour mb) scripts.Add(mb);

			foreach (MonoBehaviour mb in scripts)
				if (Live(mb) && !mb.started)
				{
					mb.started = true;
					Call(mb, "Main", null);
					if (Live(mb)) Call(mb, "Start", null);
				}
			Each(scripts, "FixedUpdate");
			foreach (GameObject go in SceneObjects())
			{
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (body == null || !go.activeInHierarchy) continue;
				if (body.useGravity) body.velocity += new Vector3(0, -9.81f, 0) * Time.deltaTime;
				body.position += body.velocity * Time.deltaTime;
			}
			Each(scripts, "Update");
			RunCalls();
			RunRoutines();
			Each(scripts, "LateUpdate");
			Each(scripts, "OnGUI");

			Input.keys.Clear();
			Input.drag = null;
			GUI.tap = null;
		}

		/// The host ends after this frame; every script hears OnApplicationQuit first.
		internal static void Quit()
		{
			quitting = true;
			foreach (GameObject go in SceneObjects())
				if (go.activeInHierarchy) Send(go, "OnApplicationQuit", null);
		}

		static bool Live(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

		static void Each(List<MonoBehaviour> scripts, string message)
		{
			foreach (MonoBehaviour mb in scripts)
				if (Live(mb) && mb.started) Call(mb, message, null);
		}

		internal static void Activated(GameObject go)
		{
			if (!started) return;
			foreach (GameObject part in Subtree(go))
				if (part.activeInHierarchy)
					foreach (Component c in part.components.ToArray()) Awaken(c);
		}

		internal static void Awaken(Component c)
		{
			if (!started || !(c is MonoBehaviour mb) || mb.destroyed) return;
			if (!mb.awoken)
			{
				mb.awoken = true;
				Call(mb, "Awake", null);
			}
			if (mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable", null);
		}

		internal static void Enabled(Behaviour b)
		{
			if (started && b is MonoBehaviour mb && mb.awoken && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable", null);
		}

		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// The method a message reaches: the one taking one argument, else the one taking none.
		static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo m))
				methods[(type, name)] = m = Find(type, name, 1) ?? Find(type, name, 0);
			return m;
		}

		static MethodInfo Find(Type type, string name, int parameters)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == parameters) return m;
			return null;
		}

		/// Calls a method by name, public or not, with the value as its one argument where it takes one.
		internal static object Call(MonoBehaviour target, string name, object value)
		{
			MethodInfo m = Method(target.GetType(), name);
			if (m == null) return null;
			try
			{
				return m.Invoke(target, m.GetParameters().Length == 1 ? new[] { value } : null);
			}
			catch (TargetInvocationException e)
			{
				// As the engine does, a script's exception is printed and the frame goes on.
				Exception inner = e.InnerException;
				Print(inner.GetType().Name + ": " + inner.Message + " in " + target.GetType().Name + "." + name);
				return null;
			}
		}

		internal static bool Send(GameObject go, string name, object value)
		{
			bool received = false;
			if (!go.activeInHierarchy) return false;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed && Method(mb.GetType(), name) != null)
				{
					received = true;
					Call(mb, name, value);
				}
			return received;
		}

		internal static void Schedule(MonoBehaviour target, string method, float delay, float rate)
		{
			calls.Add(new Pending { target = target, method = method, due = Time.time + delay, rate = rate, frame = frameCount });
		}

		internal static void Cancel(MonoBehaviour target, string method) { calls.RemoveAll(c => c.target == (object)target && (method == null || c.method == method)); }

		internal static bool IsInvoking(MonoBehaviour target, string method) { return calls.Exists(c => c.target == (object)target && (method == null || c.method == method)); }

		/// A call is due on scaled time, and never in the frame that scheduled it.
		static void RunCalls()
		{
			foreach (Pending c in calls.ToArray())
			{
				if (!calls.Contains(c)) continue;
				if (c.target.destroyed) { calls.Remove(c); continue; }
				if (c.due > Time.time || c.frame >= frameCount) continue;
				if (c.rate > 0) c.due += c.rate;
				else calls.Remove(c);
				Call(c.target, c.method, null);
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine r = new Routine { owner = owner, steps = steps };
			if (Step(r)) routines.Add(r);
		}

		static bool Step(Routine r)
		{
			if (!r.steps.MoveNext()) return false;
			r.frame = frameCount;
			r.resumeAt = r.steps.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
			return true;
		}

		/// A coroutine ends with its object: when that is destroyed or made inactive.
		static void RunRoutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
				if (r.frame >= frameCount || r.resumeAt > Time.time) continue;
				if (!Step(r)) routines.Remove(r);
			}
		}

		/// Clones the object with its children and components; references into the cloned tree point at the clones.
		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<Component> sources = new List<Component>();
			GameObject copy = Clone(source, map, sources);
			copy.name = source.name + "(Clone)";
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			foreach (Component c in sources) CopyFields(c, (Component)map[c], map);
			if (copy.activeInHierarchy) Activated(copy);
			return original is Component ? map[original] : copy;
		}

		static GameObject Clone(GameObject source, Dictionary<Object, Object> map, List<Component> sources)
		{
			GameObject copy = new GameObject(source.name) { tag = source.tag, active = source.active };
			copy.transform.CopyLocal(source.transform);
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component made = (Component)Activator.CreateInstance(c.GetType());
				made.gameObject = copy;
				copy.components.Add(made);
				map[c] = made;
				sources.Add(c);
			}
			foreach (Transform child in source.transform.children)
			{
				Transform t = Clone(child.gameObject, map, sources).transform;
				t.parent = copy.transform;
				t.CopyLocal(child);
			}
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(from);
					if (value is Object o && map.TryGetValue(o, out Object mapped)) value = mapped;
					else if (value is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
					{
						Array copy = (Array)a.Clone();
						for (int i = 0; i < copy.Length; i++)
							if (copy.GetValue(i) is Object e && map.TryGetValue(e, out Object m)) copy.SetValue(m, i);
						value = copy;
					}
					f.SetValue(to, value);
				}
		}

		internal static void Destroy(Object obj)
		{
			if (obj is GameObject go)
			{
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				foreach (GameObject part in Subtree(go))
				{
					part.destroyed = true;
					foreach (Component c in part.components) c.destroyed = true;
					scene.Remove(part);
				}
			}
			else if (obj is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}
	}
}
