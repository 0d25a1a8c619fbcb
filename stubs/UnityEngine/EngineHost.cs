// Stand-in for the Unity engine's player loop, host side: the build list of scenes, scene loading,
// one frame at a time (Start, physics, mouse, Update, coroutines, destroys, a pending load), message
// sending by name and the mouse. The example plays the engine through it. Not Unity's code.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		public const float FrameStep = 0.02f;
		const float Gravity = 9.81f;

		internal static double GameTime;
		internal static int level;
		internal static string levelName = "";
		internal static List<GameObject> roots = new List<GameObject>();
		internal static List<Object> destroyQueue = new List<Object>();
		static List<KeyValuePair<string, System.Action>> scenes = new List<KeyValuePair<string, System.Action>>();
		static List<MonoBehaviour> awakeQueue = new List<MonoBehaviour>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static HashSet<long> touching = new HashSet<long>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static bool building;
		static int pendingLevel = -1;
		static GameObject pressed;
		static bool pressPending, releasePending;

		/// <summary>
		/// Forgets scenes, objects, time, input and PlayerPrefs.
		/// </summary>
		public static void Reset()
		{
			roots.Clear();
			destroyQueue.Clear();
			scenes.Clear();
			awakeQueue.Clear();
			coroutines.Clear();
			touching.Clear();
			PlayerPrefs.values.Clear();
			GameTime = 0;
			level = 0;
			levelName = "";
			pendingLevel = -1;
			pressed = null;
			pressPending = releasePending = false;
			Input.mousePosition = Vector3.zero;
			Input.acceleration = Vector3.zero;
		}

		public static void AddScene(string name, System.Action build)
		{
			scenes.Add(new KeyValuePair<string, System.Action>(name, build));
		}

		public static int SceneIndex(string name)
		{
			for (int i = 0; i < scenes.Count; i++)
				if (scenes[i].Key == name)
					return i;
			return -1;
		}

		internal static void RequestLoad(int index)
		{
			if (index < 0 || index >= scenes.Count)
				Debug.LogError("Level " + index + " couldn't be loaded because it is not in the build list");
			else
				pendingLevel = index;
		}

		/// <summary>
		/// Objects not kept by DontDestroyOnLoad go; the new scene is built, then awake.
		/// </summary>
		public static void Load(int index)
		{
			foreach (GameObject go in roots.ToArray())
				if (!go.kept)
					DestroyNow(go);
			level = index;
			levelName = scenes[index].Key;
			System.Console.WriteLine("Loaded scene " + index + " " + levelName);
			building = true;
			scenes[index].Value();
			building = false;
			MonoBehaviour[] waiting = awakeQueue.ToArray();
			awakeQueue.Clear();
			foreach (MonoBehaviour script in waiting)
				Call(script, "Awake", null);
			FlushDestroys();
		}

		/// <summary>
		/// Unlike Unity, this stub calls only Start and Update each frame, never FixedUpdate,
		/// LateUpdate or OnEnable, and every frame lasts exactly FrameStep.
		/// </summary>
		public static void Step()
		{
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour script in scripts)
				if (!script.started && Live(script))
					Begin(script);
			Physics();
			Mouse();
			foreach (MonoBehaviour script in Scripts())
			{
				if (!Live(script))
					continue;
				if (!script.started)
					Begin(script);
				Call(script, "Update", null);
			}
			// Coroutines of an inactive object are kept and resume once it is active again,
			// whereas Unity stops them when the object is deactivated.
			foreach (Coroutine routine in coroutines.ToArray())
			{
				if (routine.owner.destroyed || routine.owner.gameObject.destroyed)
					coroutines.Remove(routine);
				else if (routine.owner.gameObject.activeInHierarchy && GameTime + 1e-6 >= routine.resumeAt && !Advance(routine))
					coroutines.Remove(routine);
			}
			FlushDestroys();
			if (pendingLevel >= 0)
			{
				int next = pendingLevel;
				pendingLevel = -1;
				Load(next);
			}
			GameTime += FrameStep;
		}

		/// <summary>
		/// OnMouseDown on the next frame, then OnMouseDrag each frame until Release.
		/// </summary>
		public static void Press(GameObject go)
		{
			pressed = go;
			pressPending = true;
			releasePending = false;
		}

		public static void Release()
		{
			releasePending = pressed != null;
		}

		static void Mouse()
		{
			if (pressed == null)
				return;
			if (pressed.destroyed)
			{
				pressed = null;
				return;
			}
			if (pressPending)
			{
				pressPending = false;
				// OnMouseDown goes to the pressed object whatever the mouse position and without
				// any collider, while Unity sends it only for a collider under the pointer.
				Send(pressed, "OnMouseDown", null, false);
			}
			else if (releasePending)
			{
				releasePending = false;
				GameObject go = pressed;
				pressed = null;
				Send(go, "OnMouseUp", null, false);
			}
			else
				Send(pressed, "OnMouseDrag", null, false);
		}

		static void Physics()
		{
			List<GameObject> live = Objects(true);
			List<Collider2D> colliders = new List<Collider2D>();
			foreach (GameObject go in live)
			{
				Rigidbody2D body = go.GetComponent<Rigidbody2D>();
				if (body != null && !body.isKinematic)
				{
					body.velocity.y -= Gravity * FrameStep;
					go.transform.position = go.transform.position + (Vector3)body.velocity * FrameStep;
				}
				foreach (Component c in go.components)
					if (c is Collider2D && ((Collider2D)c).enabled)
						colliders.Add((Collider2D)c);
			}
			HashSet<long> now = new HashSet<long>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					if (!Overlap(a, b))
						continue;
					long key = (long)System.Math.Min(a.id, b.id) << 32 | (uint)System.Math.Max(a.id, b.id);
					now.Add(key);
					if (touching.Contains(key))
						continue;
					// Any two enabled colliders touch, with or without a Rigidbody2D, and only
					// Enter messages are sent; Unity needs a Rigidbody2D on one side and also
					// sends Stay and Exit messages.
					if (a.isTrigger || b.isTrigger)
					{
						Send(a.gameObject, "OnTriggerEnter2D", b, false);
						Send(b.gameObject, "OnTriggerEnter2D", a, false);
					}
					else
					{
						Send(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject }, false);
						Send(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject }, false);
					}
				}
			}
			touching = now;
		}

		static bool Overlap(Collider2D a, Collider2D b)
		{
			Vector3 pa = a.transform.position, pb = b.transform.position;
			return System.Math.Abs(pa.x - pb.x) * 2 < a.size.x + b.size.x && System.Math.Abs(pa.y - pb.y) * 2 < a.size.y + b.size.y;
		}

		static bool Live(MonoBehaviour script)
		{
			return !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;
		}

		static void Begin(MonoBehaviour script)
		{
			script.started = true;
			Call(script, "Start", null);
		}

		internal static void Awaken(MonoBehaviour script)
		{
			if (building)
				awakeQueue.Add(script);
			else
				Call(script, "Awake", null);
		}

		internal static void AwakeAll(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour)
					Awaken((MonoBehaviour)c);
			foreach (Transform child in go.transform.children.ToArray())
				AwakeAll(child.gameObject);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine();
			c.owner = owner;
			c.routine = routine;
			if (Advance(c))
				coroutines.Add(c);
			return c;
		}

		static bool Advance(Coroutine c)
		{
			try
			{
				if (!c.routine.MoveNext())
					return false;
			}
			catch (System.Exception e)
			{
				Debug.LogError(e.GetType().Name + ": " + e.Message + " in a coroutine of " + c.owner.GetType().Name);
				return false;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			// Any yield other than WaitForSeconds resumes on the next frame, including a yielded
			// Coroutine, which Unity would wait on until it finishes.
			c.resumeAt = GameTime + (wait != null ? wait.seconds : FrameStep / 2);
			return true;
		}

		/// <summary>
		/// Calls the method on every script of an active object, private ones too; a method without
		/// parameters is called without the value.
		/// </summary>
		internal static void Send(GameObject go, string methodName, object value, bool requireReceiver)
		{
			if (go.destroyed || !go.activeInHierarchy)
				return;
			bool received = false;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && Call(c, methodName, value))
					received = true;
			if (!received && requireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		static bool Call(Component target, string methodName, object value)
		{
			MethodInfo method = FindMethod(target.GetType(), methodName);
			if (method == null)
				return false;
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = null;
			if (parameters.Length == 1)
			{
				System.Type type = parameters[0].ParameterType;
				args = new object[] { value == null && type.IsValueType ? System.Activator.CreateInstance(type) : value };
			}
			try
			{
				IEnumerator routine = method.Invoke(target, args) as IEnumerator;
				if (routine != null)
					StartCoroutine((MonoBehaviour)target, routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + target.GetType().Name + "." + methodName);
			}
			return true;
		}

		static MethodInfo FindMethod(System.Type type, string methodName)
		{
			string key = type.FullName + "." + methodName;
			MethodInfo found;
			if (methods.TryGetValue(key, out found))
				return found;
			for (System.Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == methodName && m.GetParameters().Length <= 1)
						found = m;
			methods[key] = found;
			return found;
		}

		static void FlushDestroys()
		{
			Object[] queue = destroyQueue.ToArray();
			destroyQueue.Clear();
			foreach (Object o in queue)
				DestroyNow(o);
		}

		static void DestroyNow(Object o)
		{
			GameObject go = o as GameObject;
			if (go == null)
			{
				Component c = o as Component;
				if (c != null && !(c is Transform))
				{
					c.gameObject.components.Remove(c);
					c.destroyed = true;
				}
				return;
			}
			if (go.destroyed)
				return;
			if (go.transform.parent == null)
				roots.Remove(go);
			else
				go.transform.parent.children.Remove(go.transform);
			MarkDestroyed(go);
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
			foreach (Transform child in go.transform.children)
				MarkDestroyed(child.gameObject);
		}

		internal static GameObject Find(string name)
		{
			foreach (GameObject go in Objects(true))
				if (go.name == name)
					return go;
			return null;
		}

		/// <summary>
		/// Every object in the scene, parents before children; activeOnly leaves out inactive ones
		/// and what they hold.
		/// </summary>
		public static List<GameObject> Objects(bool activeOnly)
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject go in roots.ToArray())
				Collect(list, go, activeOnly);
			return list;
		}

		static void Collect(List<GameObject> list, GameObject go, bool activeOnly)
		{
			if (activeOnly && !go.activeSelf)
				return;
			list.Add(go);
			foreach (Transform child in go.transform.children)
				Collect(list, child.gameObject, activeOnly);
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in Objects(true))
				foreach (Component c in go.components)
					if (c is MonoBehaviour)
						list.Add((MonoBehaviour)c);
			return list;
		}

		internal static Camera MainCamera()
		{
			foreach (GameObject go in Objects(true))
				if (go.tag == "MainCamera" && go.GetComponent<Camera>() != null)
					return go.GetComponent<Camera>();
			return null;
		}
	}
}
