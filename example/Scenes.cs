/*
 * Builds each scene of the build list in code, with one static builder per scene. Register pairs
 * each name in BuildList with the builder at the same index, and the host runs that builder when
 * the scene loads. Builders make objects through small helpers that place a root or child, add
 * components, sprite frames, collider boxes and tags, and wire buttons. The main field holds the
 * Main of the scene being built, and B reads it at the moment of the call, so Main must exist
 * before any button of its scene.
 */
using UnityEngine;

/// <summary>
/// The build list, each scene built in code: only the objects the scripts find by name, the
/// components they get, the public fields they read and the button wiring (shared/scenes.md).
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Position in this array is the build index, so 0 is the menu and 11 the game scene;
	/// SceneIndex matches these names exactly.
	/// </summary>
	public static readonly string[] BuildList = {
		"2_SEL", "screen1", "screen2", "screen3", "screen4", "screen5", "screen6",
		"screen7", "screen8", "screen9", "screen10", "game", "tilt"
	};

	/// <summary>
	/// Same order and length as BuildList: Register reads both with one index, so a missing builder
	/// throws and an extra one is never used.
	/// </summary>
	static readonly System.Action[] builders = {
		Menu, Screen1, Screen2, Screen3, Screen4, Screen5, Screen6,
		Screen7, Screen8, Screen9, Screen10, Game, Tilt
	};

	/// <summary>
	/// Set by Menu and Particles, read by B as every button's target and by Screen6 and Game to
	/// reach Main's scripts; being static, it keeps the last Main until the next builder replaces
	/// it.
	/// </summary>
	static GameObject main;

	/// <summary>
	/// Host indices match BuildList only if the host's scene list was empty before, which is why
	/// the driver resets the host first.
	/// </summary>
	public static void Register()
	{
		for (int i = 0; i < BuildList.Length; i++)
			EngineHost.AddScene(BuildList[i], builders[i]);
	}

	static void Menu()
	{
		Tag(O("tk2dCamera", 0, 0, typeof(Camera)), "MainCamera");
		// Assigned before the buttons below, which take main as their target.
		main = O("Main", 0, 0, typeof(a1_main), typeof(LockInApps));
		O("BgSound", 0, 0, typeof(AudioSource), typeof(BgSoundController));
		O("LogoObject", 0, 0, typeof(Logo));
		// Starts at (0, 12); Logo later moves it to the origin, and its children, placed by local
		// offsets, move with it.
		GameObject menu = O("MainMenu", 0, 12);
		C(menu, "spot1", 6, 3);
		C(menu, "spot2", 13, 3);
		C(menu, "pri", 14, 0);
		C(menu, "taaj", 9.6f, 6);
		C(menu, "shoe", 9.6f, -0.5f);
		B(C(menu, "play", 9, -1.5f), "play");
		B(C(menu, "rate", 9, -2.7f), "rate");
		B(C(menu, "more", 12, -2.7f), "fun");
	}

	static void Screen1()
	{
		Screen(typeof(s1_screen1));
		S(O("box", -9, -1), "Box 1", "Box 2", "Box 3", "Box 4", "Box 5");
		O("rays", -2.2f, -1, typeof(LoopRotate1));
	}

	static void Screen2()
	{
		Screen(typeof(s2_screen2));
		Truck(-9);
		O("box1", -5, -2.5f);
		O("box2", -4, -2.5f);
		O("box3", -3, -2.5f);
		O("arrow", -4, -1, typeof(ArrowEffect));
	}

	static void Screen3()
	{
		Screen(typeof(s3_screen));
		Truck(-9);
		O("rays2", 0, 2);
		S(O("lights", 0, 3, typeof(tk2dSprite), typeof(BlinkEffect)));
	}

	static void Screen4()
	{
		Screen(typeof(s4_screen));
		O("crane", 9, 2);
		// end1 drives the parked truck off; down1 steps the door through the box sprites.
		Truck(1.31f);
		// door is the child Truck just made, and Find returns the first active match; S reuses its
		// sprite and replaces the one-frame collection with five frames.
		S(GameObject.Find("door"), "Box 1", "Box 2", "Box 3", "Box 4", "Box 5");
		// For i = 1, 2, 3 the boxes stand at x -3, -1, 1 and the bo sprites at -2, 0, 2.
		for (int i = 1; i <= 3; i++) {
			O("box" + i, i * 2 - 5, -2.5f);
			S(O("bo" + i, i * 2 - 4, 1.5f));
		}
		O("arrow", -3, -1, typeof(DownArrowEffect));
	}

	static void Screen5()
	{
		Screen(typeof(s5_game));
		// The basket child sits at the char's origin, carries the basket tag and a solid 1.5 by
		// 0.5 box.
		GameObject basket = Tag(C(O("char", -8, -3.2f, typeof(jelly_effect)), "basket", 0, 0), "basket");
		Box(basket, 1.5f, 0.5f, false);
		GameObject item = S(C(O("Items", 0, 0), "i1", 0, 4.5f, typeof(change_sprite)), "items 1", "items 2", "items 3",
			"items 4", "items 5", "items 6", "items 7", "items 8", "items 9", "cheese packet");
		// Kinematic, so the host's physics does not pull it down; its solid box against the
		// basket's gives OnCollisionEnter2D to both.
		item.AddComponent<Rigidbody2D>().isKinematic = true;
		Box(item, 0.5f, 0.5f, false);
		// Pressing sends left to Main, releasing sends stop.
		B(O("left", -4, -4.3f), "left", "stop");
		B(O("right", 4, -4.3f), "right", "stop");
		B(O("replay", -2, 8), "restart");
		B(O("skip", 2, 8), "next");
		O("arrow", -5, -4.3f, typeof(LeftArrowEffect));
	}

	static void Screen6()
	{
		Screen(typeof(s6_cut));
		// main is the Main that Screen just built with s6_cut, so the pattern becomes that
		// script's objp.
		main.GetComponent<s6_cut>().objp = O("pattern", 10, 0);
		// The left piece and outline (shoel, outl) lie left of the middle, the rest right of it.
		foreach (string name in new string[] { "leather2", "let", "shoe1", "shoe2", "shoe3", "shoe4", "shoel", "shoer", "outl", "outr" })
			S(O(name, name.EndsWith("l") ? -1.8f : 1.8f, 0));
		S(O("leather1", 10, 0));
		O("bundles", 0, -3.5f);
		O("pencil", 10, 1.7f);
		O("pencil123", 10, 1.7f);
		Path("shoe1", 1, 0);
		Path("shoe2", -1, 0);
		O("str1", 1.8f, 0, typeof(Renderer), typeof(ParticleSystem));
		O("str2", -1.8f, 0, typeof(Renderer), typeof(ParticleSystem));
	}

	static void Screen7()
	{
		Screen(typeof(s7_screen));
		S(O("s1", -2, 1));
		S(O("s2", 2, 1));
		GameObject chk = O("chk", 0, 0);
		S(C(chk, "feet1", -2, -2.5f, typeof(Drag), typeof(ScaleBtnEffect)), "Inside_Sole_1", "Inside_Sole_2");
		S(C(chk, "feet2", 2, -2.5f), "Inside_Sole_1", "Inside_Sole_2");
		S(O("shoe1", -2, 3));
		S(O("shoe2", 2, 3));
		O("girl", -5, 0, typeof(jelly_effect3));
	}

	static void Screen8()
	{
		// Built without Screen: the camera sits at y 5 and there is no next button.
		Tag(O("Main Camera", 0, 5, typeof(Camera)), "MainCamera");
		Particles(typeof(Stitching));
		S(O("Bgx", 0, 5));
		S(O("Bg2", 0, 5));
		S(O("Bg3", 0, 5));
		S(O("DialogBox", -0.23f, 14));
		B(S(O("OkBtn", -0.23f, 5)), "letsGo");
		S(O("Bar1", -8, 7));
		S(O("Bar2", 4, 7));
		B(O("Right", 8, 4.65f), "rightBtn", "stop");
		B(O("Left", -8, 4.65f), "leftBtn", "stop");
		GameObject pattern = O("Bg1", 0, -5);
		// Col and col22 are thin, tall trigger strips 0.6 either side of Bg1, and NextC and Toper
		// are small triggers just below its centre, so the needle's overlaps arrive as
		// OnTriggerEnter2D.
		Box(C(pattern, "Col", 0.6f, 0), 0.3f, 20, true);
		Box(C(pattern, "col22", -0.6f, 0), 0.3f, 20, true);
		Box(C(pattern, "NextC", 0, -1), 0.3f, 0.3f, true);
		Box(C(pattern, "Toper", 0.3f, -1), 0.2f, 0.3f, true);
		O("M1", 0, 0);
		GameObject needle = C(O("Machine", 0, 3), "Slimachine", 0, 0, typeof(CollisionScript));
		Box(needle, 0.2f, 0.2f, true);
		S(C(needle, "Dot", 0, 0));
		B(O("ReplayBtn", 0.85f, 14), "replayBtn");
		B(O("SkipBtn", -0.75f, 14), "skipBtn");
		B(O("NextBtn", 3.41f, 14), "nextScene");
	}

	static void Screen9()
	{
		Screen(typeof(s9_screen));
		for (int i = 1; i <= 6; i++) {
			// For i = 1 to 6, x runs from -3 to 3 in steps of 1.2; the loop below puts i = 1, 2, 3
			// at -2.4, 0 and 2.4.
			S(O("shoe" + i, i * 1.2f - 4.2f, -3.2f));
			S(O("st" + i, i * 1.2f - 4.2f, 1.5f));
		}
		for (int i = 1; i <= 3; i++) {
			S(O("box" + i + "1", i * 2.4f - 4.8f, 5, typeof(Renderer)));
			O("boxa" + i, i * 2.4f - 4.8f, -0.5f);
			O("boxaa" + i, i * 2.4f - 4.8f, -6, typeof(Renderer));
		}
		O("chk", 0, 0);
		O("rays", 0, 4, typeof(Rotation));
	}

	static void Screen10()
	{
		Tag(O("Main Camera", 0, 0, typeof(Camera)), "MainCamera");
		Particles(typeof(s10_screen));
		S(O("main1", -1, 1));
		S(O("main2", 1, 1));
		B(O("replay", -9, 1, typeof(ButtonEffect)), "replay");
		B(O("home", -9, 0, typeof(ScaleBtn23)), "home");
		B(O("rate", -9, -1), "rate");
		for (int i = 1; i <= 4; i++)
			O("str" + i, i * 2 - 5, 3, typeof(Renderer), typeof(ParticleSystem));
		O("chk", 0, 0);
		O("rays", 0, 0, typeof(LoopRotate_neg));
	}

	static void Game()
	{
		Tag(O("Main Camera", 0, 0, typeof(Camera)), "MainCamera");
		Particles(typeof(game), typeof(TimeHandler));
		Path("pt1", 0, -3);
		// Read after Particles, which added game to the new Main.
		game script = main.GetComponent<game>();
		O("time", -3, 4.5f, typeof(tk2dTextMesh)).GetComponent<tk2dTextMesh>().text = "1:20";
		script.score = O("score", 3, 4.5f, typeof(tk2dTextMesh)).GetComponent<tk2dTextMesh>();
		script.score.text = "0$";
		Tag(O("handle", 0, -2.42f, typeof(Drag)), "handle");
		B(O("push", 2, -2.42f), "down");
		script.cr = C(O("topcover", 10, 1.76f), "crane", 0, -0.9428557f);
		C(script.cr, "claw", 0, 0);
		GameObject row = O("objects", 0, 0);
		// Each name is the kind plus a 1-based index, giving note1 to note4, gold5 to gold7 and
		// black8 to black10; each object is tagged with its kind.
		string[] kinds = { "note", "note", "note", "note", "gold", "gold", "gold", "black", "black", "black" };
		for (int i = 0; i < kinds.Length; i++)
			Tag(S(C(row, kinds[i] + (i + 1), 0, -1.42f)), kinds[i]);
		S(O("suc", 0, 7));
		script.dia = O("dia", 0, 0);
		B(C(script.dia, "resume", 0, 1), "resume");
		B(C(script.dia, "retry", 0, 0), "retry");
		B(C(script.dia, "menu", 0, -1), "menu");
		B(O("pause", 4, 4.5f), "sub");
	}

	static void Tilt()
	{
		Tag(O("Main Camera", 0, 0, typeof(Camera)), "MainCamera");
		// Made with O rather than Particles, so this Main has no scripts and the main field keeps
		// its earlier value; no button here reads it.
		O("Main", 0, 0);
		O("Ind", 0, 2);
		O("i3", 0, -2);
		O("phone", 0, 0, typeof(AccelerometerInput));
	}

	/// <summary>
	/// Scenes 1 to 7 and 9: camera, Main with the screen's scripts and s0_particles, and next above.
	/// </summary>
	static void Screen(params System.Type[] scripts)
	{
		Tag(O("Main Camera", 0, 0, typeof(Camera)), "MainCamera");
		Particles(scripts);
		// Particles must run first so this button targets the new Main.
		B(O("next", 0, 8), "next");
	}

	static void Particles(params System.Type[] scripts)
	{
		main = O("Main", 0, 0, scripts);
		// Added after the screen's scripts, so it follows them in the component order, which is
		// the order the host delivers messages in.
		main.AddComponent<s0_particles>();
		O("star", 0, -5, typeof(Renderer), typeof(ParticleSystem));
		O("star2", 0, 0, typeof(Renderer), typeof(ParticleSystem));
		O("yee1", 0, 0, typeof(AudioSource));
		O("yee2", 0, 0, typeof(AudioSource));
	}

	static void Truck(float x)
	{
		GameObject truck = O("truck", x, 0);
		C(truck, "tire1", -1, -1, typeof(LoopRotate));
		C(truck, "tire2", 1, -1, typeof(LoopRotate));
		S(C(truck, "door", 0.5f, 0.3f));
	}

	/// <summary>
	/// A loop of nodes around (x, y).
	/// </summary>
	static void Path(string name, float x, float y)
	{
		// Nodes are offsets from (x, y): for shoe1 at (1, 0) they are (1, -1), (2.5, -1), (2.5,
		// 1), (1, 1); with x = 0, as for pt1 at (0, -3), the width term vanishes and the loop
		// folds to (0, -4), (0, -4), (0, -2), (0, -2).
		iTweenPath path = O("path " + name, x, y, typeof(iTweenPath)).GetComponent<iTweenPath>();
		path.pathName = name;
		foreach (Vector3 node in new Vector3[] { new Vector3(0, -1, 0), new Vector3(1.5f * x, -1, 0), new Vector3(1.5f * x, 1, 0), new Vector3(0, 1, 0) })
			path.nodes.Add(node + new Vector3(x, y, 0));
	}

	static GameObject O(string name, float x, float y, params System.Type[] types)
	{
		// The new object is a scene root; components go on in the order given, and each script is
		// awakened by the host.
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		foreach (System.Type type in types)
			go.AddComponent(type);
		return go;
	}

	/// <summary>
	/// A child at the local position (x, y).
	/// </summary>
	static GameObject C(GameObject parent, string name, float x, float y, params System.Type[] types)
	{
		// Made at the origin as a root, then moved under the parent; the parent setter keeps the
		// world position, so localPosition is set afterwards to give the offset.
		GameObject go = O(name, 0, 0, types);
		go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	static GameObject S(GameObject go, params string[] sprites)
	{
		// Reuses a sprite already added, for instance through O's types, rather than adding a
		// second; with no frame names, the object's own name is the only entry.
		tk2dSprite sprite = go.GetComponent<tk2dSprite>() ?? go.AddComponent<tk2dSprite>();
		sprite.Collection = new tk2dSpriteCollectionData(sprites.Length > 0 ? sprites : new string[] { go.name });
		return go;
	}

	/// <summary>
	/// A button whose press (and release) messages go to Main.
	/// </summary>
	static GameObject B(GameObject go, string down, string up = "")
	{
		// Targets whatever main holds at this call; up defaults to the empty string.
		tk2dButton button = go.AddComponent<tk2dButton>();
		button.targetObject = main;
		button.ActionDown = down;
		button.ActionUp = up;
		return go;
	}

	static GameObject Box(GameObject go, float width, float height, bool trigger)
	{
		// The box is centred on the object's position; a trigger box makes overlaps arrive as
		// OnTriggerEnter2D instead of OnCollisionEnter2D.
		Collider2D box = go.AddComponent<Collider2D>();
		box.size = new Vector2(width, height);
		box.isTrigger = trigger;
		return go;
	}

	static GameObject Tag(GameObject go, string tag)
	{
		go.tag = tag;
		return go;
	}
}
