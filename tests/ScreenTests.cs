/*
 * Each test starts one game screen fresh through Play.Start, then drives it with taps, drags,
 * waits and messages on a GameDriver. It checks object positions, sprite frames, the loaded scene
 * and the printed text. Objects are looked up by name, and a null lookup shows that an object has
 * been destroyed.
 */
using UnityEngine;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void Screen1FourTapsOpenTheBoxAndNextLoadsScreen2()
	{
		GameDriver game = Play.Start("screen1");
		game.Tap("box");
		// The first tap shows frame 1. Each tap in the loop below moves one frame further, up to
		// Box 5.
		Assert.Equal("Box 1", Play.Sprite("box").CurrentSpriteName);
		game.Wait(4);
		Assert.Equal(-2.22f, Play.At("box").x, 2);
		for (int i = 2; i <= 5; i++) {
			game.Tap("box");
			Assert.Equal("Box " + i, Play.Sprite("box").CurrentSpriteName);
		}
		// Once the box is fully open, its button component is expected to be gone.
		Assert.Null(GameObject.Find("box").GetComponent<tk2dButton>());
		game.Wait(4);
		Assert.Equal(0f, Play.At("next").y, 2);
		game.Tap("next");
		Play.Scene("screen2");
		// Ad calls are checked only as text printed to the console, which Play.Start redirects
		// into Output.
		Assert.Contains("ShowAdmobInterstitial", Play.Output.ToString());
		Assert.Contains("InitializeAdmobInterstitial", Play.Output.ToString());
	}

	[Fact]
	public void Screen2BoxesDroppedRightOfTheLineLoadTheTruckWhichLeaves()
	{
		GameDriver game = Play.Start("screen2");
		game.Wait(4.5f);
		Assert.Equal(1.31f, Play.At("truck").x, 2);
		Assert.NotNull(GameObject.Find("door"));
		// A drop left of the line at x = -3 does not load box1; it goes back to x = -5.
		game.DragTo("box1", -3, 0, 0);
		Assert.Equal(-5f, Play.At("box1").x, 2);
		foreach (string box in new string[] { "box1", "box2", "box3" }) {
			game.DragTo(box, 0, 0, 0);
			Assert.Null(GameObject.Find(box));
		}
		Assert.Null(GameObject.Find("door"));
		game.Wait(7);
		Assert.Equal(9.31f, Play.At("truck").x, 2);
		Assert.Equal(0f, Play.At("next").y, 2);
		game.Tap("next");
		Play.Scene("screen3");
	}

	[Fact]
	public void Screen3NextDropsOnceTheTruckParks()
	{
		GameDriver game = Play.Start("screen3");
		game.Wait(4);
		// Before the truck parks, next is still at exactly y = 8.
		Assert.Equal(8f, Play.At("next").y);
		game.Wait(5);
		Assert.Equal(1.31f, Play.At("truck").x, 2);
		Assert.Equal(0f, Play.At("next").y, 2);
		Assert.True(GameObject.Find("star2").GetComponent<ParticleSystem>().isPlaying);
		game.Tap("next");
		Play.Scene("screen4");
	}

	[Fact]
	public void Screen4BoxesGoOntoTheirMarksInTurn()
	{
		GameDriver game = Play.Start("screen4");
		game.Wait(6);
		Assert.Equal(-1.99f, Play.At("crane").x, 2);
		game.DragTo("box2", 0, 1.5f, 0);
		Assert.Equal(-1f, Play.At("box2").x, 2);
		game.DragTo("box1", 2, 1.5f, 0);
		Assert.Equal(-3f, Play.At("box1").x, 2);
		// Boxes dropped off their marks end at x = -1 and x = -3, and mark bo1 stays hidden.
		Assert.Equal(0f, Play.Sprite("bo1").color.a);
		for (int i = 1; i <= 3; i++) {
			// Each box is dropped at the x of its own mark. The box is removed and its mark
			// becomes fully opaque.
			game.DragTo("box" + i, Play.At("bo" + i).x, 1.5f, 0);
			Assert.Null(GameObject.Find("box" + i));
			Assert.Equal(1f, Play.Sprite("bo" + i).color.a);
		}
		game.Wait(4);
		Assert.Equal(0f, Play.At("next").y, 2);
		Assert.Equal(-9.99f, Play.At("crane").x, 2);
		game.Tap("next");
		Play.Scene("screen5");
		Assert.Contains("ShowUnityAd", Play.Output.ToString());
	}

	[Fact]
	public void Screen4MessagesStepTheDoorFromTheFirstBoxOnEveryLoadAndSendTheTruckOff()
	{
		GameDriver game = Play.Start("screen4");
		for (int load = 0; load < 2; load++) {
			game.Wait(0.1f);
			for (int i = 0; i < 6; i++)
				game.Send("Main", "down1", null);
			// Six down1 messages leave the door on Box 5 on the first load and again after
			// reloading.
			Assert.Equal("Box 5", Play.Sprite("door").CurrentSpriteName);
			game.Load("screen4");
		}
		game.Wait(0.1f);
		game.Send("Main", "end1", null);
		game.Wait(7);
		Assert.Null(GameObject.Find("door"));
		Assert.Equal(9.31f, Play.At("truck").x, 2);
		Assert.Equal(0f, Play.At("next").y, 2);
	}
}
