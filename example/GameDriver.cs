using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// Plays the engine's part: holds the build list, loads scenes and drives frames, taps, holds,
/// drags, messages and tilt. The console program and the tests both go through it.
/// </summary>
public class GameDriver
{
	public GameDriver()
	{
		EngineHost.Reset();
		Scenes.Register();
	}

	/// <summary>
	/// A scene by name or build index.
	/// </summary>
	public void Load(string scene)
	{
		int index;
		if (!int.TryParse(scene, out index))
			index = EngineHost.SceneIndex(scene);
		if (index < 0 || index >= Scenes.BuildList.Length)
			System.Console.WriteLine("No scene " + scene);
		else
			EngineHost.Load(index);
	}

	/// <summary>
	/// Runs that many seconds of game time in fixed frames.
	/// </summary>
	public void Wait(float seconds)
	{
		for (int i = (int)System.Math.Round(seconds / EngineHost.FrameStep); i > 0; i--)
			EngineHost.Step();
	}

	public void Tap(string name)
	{
		Hold(name, 0);
	}

	public void Hold(string name, float seconds)
	{
		GameObject go = Need(name);
		if (go == null)
			return;
		Input.mousePosition = go.transform.position;
		EngineHost.Press(go);
		EngineHost.Step();
		Wait(seconds);
		EngineHost.Release();
		EngineHost.Step();
	}

	/// <summary>
	/// Presses on the object, moves the mouse to (x, y) over five frames, holds, releases.
	/// </summary>
	public void DragTo(string name, float x, float y, float seconds)
	{
		GameObject go = Need(name);
		if (go == null)
			return;
		Vector3 start = go.transform.position;
		Input.mousePosition = start;
		EngineHost.Press(go);
		EngineHost.Step();
		for (int i = 1; i <= 5; i++)
		{
			Input.mousePosition = start + (new Vector3(x, y, start.z) - start) * (i / 5f);
			EngineHost.Step();
		}
		Wait(seconds);
		EngineHost.Release();
		EngineHost.Step();
	}

	public void Send(string name, string message, string number)
	{
		GameObject go = Need(name);
		if (go != null && number == null)
			go.SendMessage(message);
		else if (go != null)
			go.SendMessage(message, int.Parse(number, CultureInfo.InvariantCulture));
	}

	public void Tilt(float x)
	{
		Input.acceleration = new Vector3(x, 0, 0);
	}

	/// <summary>
	/// One line of the object's state; an object hidden by SetActive is looked up too.
	/// </summary>
	public string Show(string name)
	{
		GameObject go = null;
		foreach (GameObject candidate in EngineHost.Objects(false))
			if (candidate.name == name && go == null)
				go = candidate;
		if (go == null)
			return "No object " + name;
		Transform t = go.transform;
		StringBuilder line = new StringBuilder(name + ": active " + go.activeInHierarchy + ", position " + t.position + ", scale " + t.localScale);
		line.Append(", z " + t.eulerAngles.z.ToString("F1", CultureInfo.InvariantCulture));
		tk2dSprite sprite = go.GetComponent<tk2dSprite>();
		if (sprite != null)
			line.Append(", sprite \"" + sprite.CurrentSpriteName + "\" " + sprite.color);
		tk2dTextMesh text = go.GetComponent<tk2dTextMesh>();
		if (text != null)
			line.Append(", text \"" + text.text + "\"");
		tk2dButton button = go.GetComponent<tk2dButton>();
		if (button != null)
			line.Append(", button " + (button.enabled ? "enabled" : "disabled"));
		AudioSource sound = go.GetComponent<AudioSource>();
		if (sound != null)
			line.Append(", sound " + (sound.isPlaying ? "playing" : "stopped"));
		ParticleSystem particles = go.GetComponent<ParticleSystem>();
		if (particles != null)
			line.Append(", particles " + (particles.isPlaying ? "playing" : "stopped"));
		Renderer renderer = go.GetComponent<Renderer>();
		if (renderer != null)
			line.Append(", sorting order " + renderer.sortingOrder);
		return line.Append(", children " + t.childCount).ToString();
	}

	/// <summary>
	/// One console command; an unknown one prints a line and changes nothing.
	/// </summary>
	public void Run(string command)
	{
		string[] w = command.Split(new char[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		try
		{
			if (w[0] == "wait" && w.Length == 2)
				Wait(Number(w[1]));
			else if (w[0] == "tap" && w.Length == 2)
				Tap(w[1]);
			else if (w[0] == "hold" && w.Length == 3)
				Hold(w[1], Number(w[2]));
			else if (w[0] == "drag" && (w.Length == 4 || w.Length == 5))
				DragTo(w[1], Number(w[2]), Number(w[3]), w.Length == 5 ? Number(w[4]) : 0);
			else if (w[0] == "send" && (w.Length == 3 || w.Length == 4))
				Send(w[1], w[2], w.Length == 4 ? w[3] : null);
			else if (w[0] == "tilt" && w.Length == 2)
				Tilt(Number(w[1]));
			else if (w[0] == "show" && w.Length == 2)
				System.Console.WriteLine(Show(w[1]));
			else
				System.Console.WriteLine("Unknown command: " + command);
		}
		catch (System.FormatException)
		{
			System.Console.WriteLine("Not a number in: " + command);
		}
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static GameObject Need(string name)
	{
		GameObject go = GameObject.Find(name);
		if (go == null)
			System.Console.WriteLine("No active object " + name);
		return go;
	}
}
