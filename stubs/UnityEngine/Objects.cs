// Stand-in for the Unity engine (UnityEngine), which can't be had here: objects, components,
// transforms and the small built-in components that the scripts use, written from their calls.
// Not Unity's code; EngineHost runs the frames.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity's Object, == is not overloaded here, so a destroyed object still compares
	/// unequal to null.
	/// </summary>
	public class Object
	{
		internal static int lastId;
		internal int id = ++lastId;
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj != null)
				EngineHost.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component ? ((Component)target).gameObject : target as GameObject;
			go.kept = true;
		}

		/// <summary>
		/// Copies the object with its children and components, named "X(Clone)".
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied; a component passed in throws on this cast, whereas
			// Unity copies its object and returns the copied component.
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			EngineHost.roots.Add(copy);
			EngineHost.AwakeAll(copy);
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool kept;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			if (inScene)
				EngineHost.roots.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			// Only the flag changes; Unity would also call OnEnable or OnDisable on the object's
			// scripts.
			activeSelf = value;
		}

		public static GameObject Find(string name)
		{
			return EngineHost.Find(name);
		}

		public T GetComponent<T>() where T : class
		{
			return GetComponent(typeof(T)) as T;
		}

		internal Component GetComponent(System.Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// Adds what [RequireComponent] asks for first; a script is awake at once.
		/// </summary>
		public Component AddComponent(System.Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) == null)
					AddComponent(need.type);
			Component c = (Component)System.Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour)
				EngineHost.Awaken((MonoBehaviour)c);
			return c;
		}

		public void SendMessage(string methodName)
		{
			EngineHost.Send(this, methodName, null, true);
		}

		public void SendMessage(string methodName, object value)
		{
			EngineHost.Send(this, methodName, value, true);
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name, false);
			copy.tag = tag;
			copy.activeSelf = activeSelf;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.angle = transform.angle;
			copy.transform.parentTransform = parent;
			if (parent != null)
				parent.children.Add(copy.transform);
			foreach (Component c in components)
				if (!(c is Transform))
					copy.components.Add(c.CopyFor(copy));
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName)
		{
			gameObject.SendMessage(methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			gameObject.SendMessage(methodName, value);
		}

		internal Component CopyFor(GameObject owner)
		{
			// A shallow copy: fields pointing at objects in the copied hierarchy still point at
			// the originals, where Unity's Instantiate points them at the copies.
			Component c = (Component)MemberwiseClone();
			c.id = ++lastId;
			c.gameObject = owner;
			c.destroyed = false;
			if (c is MonoBehaviour)
				((MonoBehaviour)c).started = false;
			return c;
		}
	}

	/// <summary>
	/// A parent adds its position; no parent rotation or scale. angle is the raw z angle.
	/// </summary>
	public class Transform : Component
	{
		internal Vector3 local;
		internal float angle;
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 localPosition { get { return local; } set { local = value; } }

		public Vector3 position
		{
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Vector3 eulerAngles
		{
			get { return new Vector3(0, 0, ((angle % 360) + 360) % 360); }
			set { angle = value.z; }
		}

		public Quaternion localRotation
		{
			get
			{
				double half = angle * System.Math.PI / 360;
				return new Quaternion(0, 0, (float)System.Math.Sin(half), (float)System.Math.Cos(half));
			}
			set { angle = (float)(System.Math.Atan2(value.z, value.w) * 360 / System.Math.PI); }
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			angle += zAngle;
		}

		public void Rotate(Vector3 eulers)
		{
			angle += eulers.z;
		}

		/// <summary>
		/// Setting it keeps the world position.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform == null)
					EngineHost.roots.Remove(gameObject);
				else
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value == null)
					EngineHost.roots.Add(gameObject);
				else
					value.children.Add(this);
				position = world;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return EngineHost.StartCoroutine(this, routine);
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The active camera tagged MainCamera.
		/// </summary>
		public static Camera main { get { return EngineHost.MainCamera(); } }

		/// <summary>
		/// Screen units are world units.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}

	public class Material : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Renderer : Component
	{
		public int sortingOrder;
		public Material material;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play()
		{
			// isPlaying stays true from then on, while Unity's turns false when playback ends.
			isPlaying = true;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class BoxCollider : Component
	{
	}

	/// <summary>
	/// A non-kinematic body falls under gravity.
	/// </summary>
	public class Rigidbody2D : Component
	{
		public bool isKinematic;
		public Vector2 velocity;
	}

	/// <summary>
	/// A box of size around the object's position.
	/// </summary>
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1, 1);
		public bool isTrigger;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public static class Application
	{
		public static int loadedLevel { get { return EngineHost.level; } }
		public static string loadedLevelName { get { return EngineHost.levelName; } }

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			EngineHost.RequestLoad(index);
		}

		public static void LoadLevel(string name)
		{
			int index = EngineHost.SceneIndex(name);
			if (index < 0)
				Debug.LogError("Level '" + name + "' couldn't be loaded because it is not in the build list");
			else
				EngineHost.RequestLoad(index);
		}
	}
}
