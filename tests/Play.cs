using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game at a scene the way the program does, with the game's singletons cleared, a
/// fixed random seed, and what it prints kept in Output.
/// </summary>
static class Play
{
	public static StringWriter Output;

	public static GameDriver Start(string scene)
	{
		foreach (System.Type type in new System.Type[] { typeof(GameManager), typeof(BgSoundController) })
			type.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Output = new StringWriter();
		System.Console.SetOut(Output);
		GameDriver game = new GameDriver();
		Random.seed = 7;
		game.Load(scene);
		return game;
	}

	public static Vector3 At(string name)
	{
		return GameObject.Find(name).transform.position;
	}

	public static tk2dSprite Sprite(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dSprite>();
	}

	public static void Scene(string name)
	{
		Assert.Equal(name, Application.loadedLevelName);
	}
}
