// Replacement for the iTween tween library, which can't be had here: own code written from the
// scripts' calls. Each tween is a component on the moved object that runs over game time.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutElastic, easeOutBounce, easeInBounce, easeOutSine }
	public enum LoopType { none, loop, pingPong }

	string type;
	Hashtable args;
	bool begun, done, reverse, isLocal;
	float delay, duration, elapsed, pathLength;
	Vector3 from, to;
	Vector3[] path;

	/// <summary>
	/// Keys are read case-blind.
	/// </summary>
	public static Hashtable Hash(params object[] pairs)
	{
		Hashtable table = new Hashtable(System.StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < pairs.Length; i += 2)
			table[pairs[i]] = pairs[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "move", args);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, "rotate", args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, "scale", args);
	}

	/// <summary>
	/// Ends all of target's tweens, delayed ones too.
	/// </summary>
	public static void Stop(GameObject target)
	{
		foreach (iTween tween in Tweens(target))
			tween.End();
	}

	public static void Pause(GameObject target)
	{
		foreach (iTween tween in Tweens(target))
			tween.enabled = false;
	}

	public static void Resume(GameObject target)
	{
		foreach (iTween tween in Tweens(target))
			tween.enabled = true;
	}

	static List<iTween> Tweens(GameObject target)
	{
		List<iTween> list = new List<iTween>();
		foreach (Component c in target.components)
			if (c is iTween && !((iTween)c).done)
				list.Add((iTween)c);
		return list;
	}

	static void Launch(GameObject target, string type, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.type = type;
		tween.args = args;
		tween.delay = Number("delay", args, 0);
		if (tween.delay <= 0)
			tween.Begin();
	}

	static float Number(string key, Hashtable args, float fallback)
	{
		return args.Contains(key) ? System.Convert.ToSingle(args[key]) : fallback;
	}

	void End()
	{
		done = true;
		Destroy(this);
	}

	/// <summary>
	/// Takes the start values and ends the running tween of the same kind on this object.
	/// </summary>
	void Begin()
	{
		begun = true;
		foreach (iTween other in Tweens(gameObject))
			if (other != this && other.begun && other.type == type)
				other.End();
		isLocal = args.Contains("islocal") && (bool)args["islocal"];
		if (type == "move")
			from = isLocal ? transform.localPosition : transform.position;
		else if (type == "rotate")
			from = new Vector3(0, 0, transform.angle);
		else
			from = transform.localScale;
		to = args.Contains("position") ? (Vector3)args["position"] : from;
		to = new Vector3(Number("x", args, to.x), Number("y", args, to.y), Number("z", args, to.z));
		float distance = Vector3.Distance(from, to);
		if (type == "move" && args.Contains("path"))
		{
			Vector3[] nodes = (Vector3[])args["path"];
			path = new Vector3[nodes.Length + 1];
			path[0] = from;
			nodes.CopyTo(path, 1);
			for (int i = 1; i < path.Length; i++)
				pathLength += Vector3.Distance(path[i - 1], path[i]);
			distance = pathLength;
		}
		if (args.Contains("time"))
			duration = Number("time", args, 1);
		else if (args.Contains("speed"))
			duration = distance / Number("speed", args, 1);
		else
			duration = 1;
	}

	void Update()
	{
		if (done)
			return;
		if (!begun)
		{
			elapsed += Time.deltaTime;
			if (elapsed + 1e-4f < delay)
				return;
			Begin();
			elapsed = 0;
		}
		elapsed += Time.deltaTime;
		float t = duration <= 0 ? 1 : System.Math.Min(elapsed / duration, 1);
		Apply(Ease(reverse ? 1 - t : t));
		if (t < 1)
			return;
		LoopType loop = args.Contains("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		elapsed = 0;
		if (loop == LoopType.none)
			End();
		else if (loop == LoopType.pingPong)
			reverse = !reverse;
		GameObject target = args.Contains("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
		if (args.Contains("oncomplete") && !target.destroyed)
			EngineHost.Send(target, (string)args["oncomplete"], null, false);
	}

	void Apply(float e)
	{
		Vector3 value = from + (to - from) * e;
		// Path points lie on straight segments between the nodes, whereas iTween moves along a
		// curve through them.
		if (path != null)
			value = PointOnPath(e);
		// For rotate only value.z reaches transform.angle, so x and y given to RotateTo are
		// ignored, whereas iTween rotates about all three axes.
		if (type == "move" && isLocal)
			transform.localPosition = value;
		else if (type == "move")
			transform.position = value;
		else if (type == "rotate")
			transform.angle = value.z;
		else
			transform.localScale = value;
	}

	/// <summary>
	/// The point at that share of the path's length, node by node.
	/// </summary>
	Vector3 PointOnPath(float share)
	{
		float left = share * pathLength;
		for (int i = 1; i < path.Length; i++)
		{
			float length = Vector3.Distance(path[i - 1], path[i]);
			if (left <= length && length > 0)
				return path[i - 1] + (path[i] - path[i - 1]) * (left / length);
			left -= length;
		}
		return path[path.Length - 1];
	}

	float Ease(float t)
	{
		// Without an easetype the curve is linear, whereas iTween's own default ease is
		// easeOutExpo.
		EaseType ease = args.Contains("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		switch (ease)
		{
			case EaseType.easeOutSine:
				return (float)System.Math.Sin(t * System.Math.PI / 2);
			case EaseType.easeOutBounce:
				return Bounce(t);
			case EaseType.easeInBounce:
				return 1 - Bounce(1 - t);
			case EaseType.easeOutElastic:
				if (t <= 0 || t >= 1)
					return t <= 0 ? 0 : 1;
				return (float)(System.Math.Pow(2, -10 * t) * System.Math.Sin((t * 10 - 0.75) * 2 * System.Math.PI / 3) + 1);
			default:
				return t;
		}
	}

	static float Bounce(float t)
	{
		const float n = 7.5625f, d = 2.75f;
		if (t < 1 / d)
			return n * t * t;
		if (t < 2 / d)
			return n * (t -= 1.5f / d) * t + 0.75f;
		if (t < 2.5f / d)
			return n * (t -= 2.25f / d) * t + 0.9375f;
		return n * (t -= 2.625f / d) * t + 0.984375f;
	}
}

/// <summary>
/// A named path of nodes, known to GetPath once its object is awake.
/// </summary>
public class iTweenPath : MonoBehaviour
{
	static Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>();
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	void Awake()
	{
		// Names are stored and looked up case-sensitively here, whereas iTweenPath lowercases both
		// the stored and the requested name.
		paths[pathName] = this;
	}

	public static Vector3[] GetPath(string requestedName)
	{
		iTweenPath found;
		if (paths.TryGetValue(requestedName, out found) && !found.destroyed)
			return found.nodes.ToArray();
		Debug.Log("No path with that name (" + requestedName + ") exists! Are you sure you wrote it correctly?");
		return null;
	}
}
