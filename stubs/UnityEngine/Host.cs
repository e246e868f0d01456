// Stand-in for the Unity engine's player loop: scenes, the script lifecycle by reflection, Invoke
// timers on game time, plain 2D physics, messages, placeholders for missing scene content, and
// Instantiate. The example and the tests drive it (scenes, frames, keys); nothing here renders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public class Call
		{
			internal MonoBehaviour target;
			internal string method;
			internal double due;
			internal float rate;
			internal bool cancelled;
			internal long frame;
			internal Action action;
		}

		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Collider2D> colliders = new List<Collider2D>();
		internal static readonly List<Rigidbody2D> bodies = new List<Rigidbody2D>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
		static PriorityQueue<Call, (double, long)> queue = new PriorityQueue<Call, (double, long)>();
		static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
		static bool building, invoking;
		static long seq, frames;
		static double fixedAccum;
		static int pendingLevel = -1;

		public static double gameTime;
		public static int exceptions;
		public static bool quit;

		/// <summary>Clears every object, timer and state, for a new start in the same process.</summary>
		public static void Reset()
		{
			objects.Clear(); behaviours.Clear(); colliders.Clear(); bodies.Clear(); keys.Clear(); scenes.Clear();
			queue = new PriorityQueue<Call, (double, long)>();
			contacts = new HashSet<(Collider2D, Collider2D)>();
			gameTime = fixedAccum = 0; exceptions = 0; quit = false; pendingLevel = -1;
			Time.timeScale = 1; Time.deltaTime = 0;
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			PlayerPrefs.Reload();
		}

		public static void Scene(int index, Action build) { scenes[index] = build; }

		/// <summary>Takes a prefab template out of the scene: never updated, found or touched by physics.</summary>
		public static void Template(GameObject go)
		{
			foreach (Transform t in go.transform.Subtree())
			{
				t.gameObject.template = true;
				Forget(t.gameObject);
			}
		}

		public static void Press(KeyCode key) { keys.Add(key); }

		public static bool IsPlaceholder(GameObject go) { return go.placeholder; }

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / 0.02f) && !quit; i++) Step();
		}

		public static void Step()
		{
			// Every frame lasts 0.02 seconds of game time scaled by Time.timeScale, not the real
			// time the frame took, as Unity measures it. At a time scale of 1, each frame runs
			// exactly one FixedUpdate and physics step. At 0.5, fixedAccum gains 0.01 per frame,
			// so a step runs every other frame.
			double dt = 0.02 * Time.timeScale;
			Time.deltaTime = (float)dt;
			gameTime += dt;
			fixedAccum += dt;
			while (fixedAccum >= 0.02 - 1e-9)
			{
				fixedAccum -= 0.02;
				Each("FixedUpdate");
				Physics();
			}
			Each("Update");
			// A call scheduled while this frame's invokes run waits for the next frame, as in Unity.
			frames++;
			invoking = true;
			List<Call> next = new List<Call>();
			while (queue.TryPeek(out Call call, out (double due, long) at) && at.due <= gameTime + 1e-9)
			{
				queue.Dequeue();
				if (call.frame == frames) { next.Add(call); continue; }
				if (call.action != null) { call.action(); continue; }
				if (call.cancelled || call.target.destroyed) continue;
				if (Methods(call.target.GetType(), call.method).Length == 0)
					Debug.LogError("Trying to Invoke method: " + call.target.GetType().Name + "." + call.method + " couldn't be called.");
				else
					Run(call.target, call.method);
				if (call.rate >= 0 && !call.cancelled)
				{
					call.due = call.rate > 0 ? call.due + call.rate : gameTime + 0.02;
					queue.Enqueue(call, (call.due, seq++));
				}
				else call.target.invokes.Remove(call);
			}
			invoking = false;
			foreach (Call call in next) Enqueue(call);
			keys.Clear();
			if (pendingLevel >= 0)
			{
				int level = pendingLevel;
				pendingLevel = -1;
				LoadLevel(level);
			}
		}

		internal static void RequestLevel(int index) { pendingLevel = index; }

		/// <summary>Drops the objects not kept by DontDestroyOnLoad and builds the scene registered under index.</summary>
		public static void LoadLevel(int index)
		{
			foreach (GameObject go in objects.ToArray())
			{
				Transform root = go.transform;
				while (root.parent != null) root = root.parent;
				if (!root.gameObject.persistent) DestroyObject(go);
			}
			HashSet<GameObject> kept = new HashSet<GameObject>(objects);
			building = true;
			try { scenes[index](); }
			finally { building = false; }
			List<GameObject> loaded = objects.Where(g => !kept.Contains(g)).ToList();
			foreach (GameObject go in loaded)
				foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>()) Fill(b, b.GetType());
			foreach (GameObject go in objects) go.hierActive = go.activeInHierarchy;
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.gameObject.hierActive && !b.awoken && !b.destroyed) { b.awoken = true; Run(b, "Awake"); }
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.gameObject.hierActive && b.enabled && !b.onEnabled && !b.destroyed) { b.onEnabled = true; Run(b, "OnEnable"); }
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
			Propagate(go);
		}

		internal static void Attach(GameObject go, Component c)
		{
			c.owner = go;
			go.components.Add(c);
			if (go.template) return;
			if (c is MonoBehaviour b) behaviours.Add(b);
			if (c is Collider2D col) colliders.Add(col);
			if (c is Rigidbody2D rb) bodies.Add(rb);
		}

		internal static void Joined(Component c)
		{
			if (building || c.gameObject.template || !(c is MonoBehaviour b)) return;
			Fill(b, b.GetType());
			if (c.gameObject.hierActive) Enable(b);
		}

		static void Forget(GameObject go)
		{
			objects.Remove(go);
			foreach (Component c in go.components) Forget(c);
		}

		static void Forget(Component c)
		{
			if (c is MonoBehaviour b) behaviours.Remove(b);
			if (c is Collider2D col) colliders.Remove(col);
			if (c is Rigidbody2D rb) bodies.Remove(rb);
		}

		/// <summary>Brings the lifecycle in step with activation: Awake the first time, then OnEnable, or OnDisable.</summary>
		internal static void Propagate(GameObject go)
		{
			if (building || go.template) return;
			foreach (Transform t in go.transform.Subtree())
			{
				GameObject g = t.gameObject;
				bool now = g.activeInHierarchy;
				if (g.destroyed || now == g.hierActive) continue;
				g.hierActive = now;
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
				{
					if (now) Enable(b);
					else if (b.onEnabled) { b.onEnabled = false; Run(b, "OnDisable"); }
				}
			}
		}

		static void Enable(MonoBehaviour b)
		{
			if (!b.gameObject.hierActive) return;
			if (!b.awoken) { b.awoken = true; Run(b, "Awake"); }
			if (b.gameObject.hierActive && b.enabled && !b.onEnabled) { b.onEnabled = true; Run(b, "OnEnable"); }
		}

		static void Each(string name)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (b.destroyed || !b.enabled || !b.awoken || !b.gameObject.hierActive) continue;
				if (!b.started) { b.started = true; Run(b, "Start"); }
				if (b.gameObject.hierActive && !b.destroyed) Run(b, name);
			}
		}

		/// <summary>
		/// Contacts only ever send OnCollisionEnter2D, OnTriggerEnter2D or OnTriggerStay2D. Unlike
		/// Unity, OnCollisionStay2D and the Exit messages are never sent, and overlapping bodies
		/// are not pushed apart, apart from the landing in Land.
		/// </summary>
		static void Physics()
		{
			foreach (Rigidbody2D rb in bodies.ToArray())
			{
				Vector2 force = rb.force;
				rb.force = Vector2.zero;
				// A kinematic body does not move at all here; in Unity it ignores forces and
				// gravity but still moves by its velocity.
				if (rb.isKinematic || !rb.gameObject.hierActive) { rb.torque = 0; continue; }
				rb.velocity = rb.velocity + force * (0.02f / rb.mass);
				rb.angularVelocity += rb.torque * 0.02f / rb.mass;
				rb.torque = 0;
				rb.velocity.y -= 9.81f * rb.gravityScale * 0.02f;
				Transform t = rb.transform;
				t.position = t.position + (Vector3)(rb.velocity * 0.02f);
				t.rotation = Quaternion.Euler(new Vector3(0, 0, t.rotation.eulerAngles.z + rb.angularVelocity * 0.02f));
				Land(rb);
			}
			List<Collider2D> live = colliders.Where(c => c.enabled && c.gameObject.hierActive).ToList();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
					if (live[i].Overlaps(live[j])) now.Add((live[i], live[j]));
			HashSet<(Collider2D, Collider2D)> before = contacts;
			contacts = now;
			foreach ((Collider2D a, Collider2D b) in now)
			{
				bool trigger = a.isTrigger || b.isTrigger;
				if (before.Contains((a, b)) && !trigger) continue;
				string message = trigger ? (before.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D") : "OnCollisionEnter2D";
				Touch(a, b, message, trigger);
				Touch(b, a, message, trigger);
			}
		}

		/// <summary>A falling body that comes down on a solid collider without a body of its own stops on top of it.</summary>
		static void Land(Rigidbody2D rb)
		{
			Collider2D own = rb.GetComponent<Collider2D>();
			if (own == null || !own.enabled || own.isTrigger || rb.velocity.y >= 0) return;
			float half = Math.Abs(own.extent.y * rb.transform.lossyScale.y) / 2;
			foreach (Collider2D c in colliders)
			{
				if (c == own || !c.enabled || c.isTrigger || !c.gameObject.hierActive || c.GetComponent<Rigidbody2D>() != null || !own.Overlaps(c)) continue;
				float top = c.transform.position.y + Math.Abs(c.extent.y * c.transform.lossyScale.y) / 2;
				if (rb.transform.position.y < c.transform.position.y) continue;
				rb.transform.position = new Vector3(rb.transform.position.x, top + half - 0.01f, rb.transform.position.z);
				rb.velocity = Vector2.zero;
				rb.angularVelocity = 0;
				return;
			}
		}

		static void Touch(Collider2D self, Collider2D other, string message, bool trigger)
		{
			if (!self.enabled || !self.gameObject.hierActive || !other.gameObject.hierActive) return;
			object arg = trigger ? (object)other : new Collision2D(other);
			foreach (MonoBehaviour b in self.gameObject.components.OfType<MonoBehaviour>().ToArray())
				if (!b.destroyed) Run(b, message, arg);
		}

		internal static void Schedule(MonoBehaviour b, string method, float time, float rate)
		{
			Call call = new Call { target = b, method = method, due = gameTime + time, rate = rate };
			b.invokes.Add(call);
			Enqueue(call);
		}

		/// <summary>Runs an action after the given game time, as Invoke does for a method.</summary>
		internal static void After(float time, Action action) { Enqueue(new Call { action = action, due = gameTime + time }); }

		static void Enqueue(Call call)
		{
			call.frame = invoking ? frames : 0;
			queue.Enqueue(call, (call.due, seq++));
		}

		internal static void Cancel(Call call)
		{
			call.cancelled = true;
			call.target.invokes.Remove(call);
		}

		internal static void Send(GameObject go, string method, object[] args)
		{
			MonoBehaviour[] receivers = go.components.OfType<MonoBehaviour>().Where(b => Methods(b.GetType(), method).Length > 0).ToArray();
			if (receivers.Length == 0) Debug.LogError("SendMessage " + method + " has no receiver!");
			foreach (MonoBehaviour b in receivers) Run(b, method, args);
		}

		static MethodInfo[] Methods(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo[] found))
			{
				List<MethodInfo> list = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(m => m.Name == name));
				methods[(type, name)] = found = list.ToArray();
			}
			return found;
		}

		/// <summary>Calls a script method by name as Unity does; an exception is printed and the host goes on.</summary>
		static void Run(MonoBehaviour b, string name, params object[] args)
		{
			MethodInfo method = Methods(b.GetType(), name).FirstOrDefault(m => m.GetParameters().Length >= args.Length && m.GetParameters().Count(p => !p.HasDefaultValue) <= args.Length);
			if (method == null)
			{
				if (Methods(b.GetType(), name).Length > 0) Debug.LogError("Failed to call function " + name + " of class " + b.GetType().Name + ": the parameters do not fit.");
				return;
			}
			ParameterInfo[] ps = method.GetParameters();
			object[] values = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
			{
				if (i >= args.Length) values[i] = ps[i].HasDefaultValue ? ps[i].DefaultValue : null;
				else if (args[i] is IConvertible && !ps[i].ParameterType.IsInstanceOfType(args[i]))
					values[i] = Convert.ChangeType(args[i], ps[i].ParameterType, System.Globalization.CultureInfo.InvariantCulture);
				else values[i] = args[i];
			}
			try { method.Invoke(b, values); }
			catch (TargetInvocationException e) { Report(e.InnerException); }
		}

		static void Report(Exception e)
		{
			exceptions++;
			Console.WriteLine(e.GetType().Name + ": " + e.Message);
			foreach (string line in (e.StackTrace ?? "").Split('\n').Take(4)) Console.WriteLine(line.TrimEnd());
		}

		static bool IsEngineType(Type t)
		{
			return t == typeof(GameObject) || t == typeof(AudioClip) || (typeof(Component).IsAssignableFrom(t) && !typeof(MonoBehaviour).IsAssignableFrom(t));
		}

		static bool IsSerializable(Type t)
		{
			return t.IsClass && t != typeof(string) && !typeof(Object).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false);
		}

		/// <summary>
		/// What Unity's serializer and the missing scene would give: null [Serializable] classes,
		/// arrays and lists are made; a null engine-type field gets a blank placeholder named after it.
		/// </summary>
		static void Fill(object target, Type type)
		{
			// Only public fields are looked at, so a private field marked [SerializeField] is left
			// as it is, though Unity's serializer handles such fields too.
			foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.DeclaringType.Namespace == "UnityEngine") continue;
				Type ft = f.FieldType;
				object value = f.GetValue(target);
				if (IsEngineType(ft) && ReferenceEquals(value, null)) f.SetValue(target, Placeholder(ft, f.Name));
				else if (ft.IsArray)
				{
					if (value == null) f.SetValue(target, value = Array.CreateInstance(ft.GetElementType(), 0));
					FillItems((IList)value, ft.GetElementType());
				}
				else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
				{
					if (value == null) f.SetValue(target, value = Activator.CreateInstance(ft));
					FillItems((IList)value, ft.GetGenericArguments()[0]);
				}
				else if (IsSerializable(ft))
				{
					if (value == null) f.SetValue(target, value = Activator.CreateInstance(ft));
					Fill(value, ft);
				}
			}
		}

		static void FillItems(IList items, Type element)
		{
			if (!IsSerializable(element)) return;
			for (int i = 0; i < items.Count; i++)
			{
				if (items[i] == null) items[i] = Activator.CreateInstance(element);
				Fill(items[i], element);
			}
		}

		static Object Placeholder(Type type, string name)
		{
			if (type == typeof(AudioClip)) return new AudioClip { name = name };
			GameObject go = new GameObject(name) { placeholder = true };
			go.SetActive(false);
			if (type == typeof(GameObject)) return go;
			if (type == typeof(Transform)) return go.transform;
			Component c = (Component)Activator.CreateInstance(type);
			Attach(go, c);
			return c;
		}

		/// <summary>
		/// Only a GameObject can be copied here, since the cast fails for anything else, while
		/// Unity's Instantiate also copies a component along with its object.
		/// </summary>
		internal static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			bool wasBuilding = building;
			building = true;
			GameObject copy;
			try { copy = Clone(source.transform, null, map); }
			finally { building = wasBuilding; }
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map.ToArray())
				if (pair.Key is Component c && !(c is Transform)) CopyFields(c, pair.Value, c.GetType(), map);
			if (building) return copy;
			foreach (Transform t in copy.transform.Subtree())
				foreach (MonoBehaviour b in t.gameObject.components.OfType<MonoBehaviour>()) Fill(b, b.GetType());
			Propagate(copy);
			return copy;
		}

		static GameObject Clone(Transform source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.gameObject.name) { tag = source.gameObject.tag };
			go.SetActive(source.gameObject.activeSelf);
			go.transform.parent = parent;
			go.transform.localPosition = source.localPosition;
			go.transform.localScale = source.localScale;
			go.transform.rotation = source.rotation;
			map[source.gameObject] = go;
			map[source] = go.transform;
			foreach (Component c in source.gameObject.components)
			{
				if (c is Transform) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType());
				Attach(go, copy);
				map[c] = copy;
			}
			foreach (Transform child in source.children) Clone(child, go.transform, map);
			return go;
		}

		/// <summary>Scripts copy their public fields, engine components all of theirs; references into the copied hierarchy point to the copies.</summary>
		static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map)
		{
			// Private fields marked [SerializeField] are not copied for scripts, though Unity's
			// Instantiate copies them.
			bool script = typeof(MonoBehaviour).IsAssignableFrom(type) && type.Namespace != "UnityEngine";
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!script || f.IsPublic) f.SetValue(to, CopyValue(f.GetValue(from), map));
			if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
		}

		static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
			if (value is Array array)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(CopyValue(item, map));
				return copy;
			}
			if (value != null && IsSerializable(value.GetType()))
			{
				object copy = Activator.CreateInstance(value.GetType());
				CopyFields(value, copy, value.GetType(), map);
				return copy;
			}
			return value;
		}

		/// <summary>
		/// Removes the object at once, even in the middle of a frame; Unity's Object.Destroy holds
		/// this back until after the current Update loop.
		/// </summary>
		internal static void Destroy(Object o)
		{
			if (o is GameObject go)
			{
				foreach (Transform t in go.transform.Subtree().ToArray()) DestroyObject(t.gameObject);
				go.transform.parent = null;
			}
			else if (o is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				(c as MonoBehaviour)?.CancelInvoke();
				Forget(c);
			}
		}

		/// <summary>
		/// OnDestroy is never called on a script here, though Unity calls it when the object is
		/// destroyed.
		/// </summary>
		static void DestroyObject(GameObject go)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
			{
				if (b.onEnabled) { b.onEnabled = false; Run(b, "OnDisable"); }
				b.CancelInvoke();
				b.destroyed = true;
			}
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
			Forget(go);
		}
	}
}
