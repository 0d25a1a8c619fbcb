/*
 * Plays the later steps through a GameDriver: placing the soles on screen7, the stitching round on
 * screen8, boxing the shoes on screen9 and the closing buttons on screen10. Each test checks
 * positions, tints and which objects are gone, then names the scene the last tap should load.
 */
using UnityEngine;
using Xunit;

public class FinishingTests
{
	[Fact]
	public void Screen7SolesGoOntoTheirOutlinesAndNextLoadsScreen8()
	{
		GameDriver game = Play.Start("screen7");
		// Dropped before feet1 is in place, feet2 ends at y -2.5 and stays in the scene. The same
		// drop is taken later, once feet1 has been placed.
		game.DragTo("feet2", 2, 1, 0);
		Assert.Equal(-2.5f, Play.At("feet2").y, 2);
		// A drop at the origin lays feet1 down at y -2.5 as Inside_Sole_1 but leaves the s1
		// outline transparent. Only the later drop at (-2, 1) removes feet1 and shows s1.
		game.DragTo("feet1", 0, 0, 0);
		Assert.Equal(-2.5f, Play.At("feet1").y, 2);
		Assert.Equal("Inside_Sole_1", Play.Sprite("feet1").CurrentSpriteName);
		Assert.Equal(0f, Play.Sprite("s1").color.a);
		game.DragTo("feet1", -2, 1, 0);
		Assert.Null(GameObject.Find("feet1"));
		Assert.Equal(1f, Play.Sprite("s1").color.a);
		game.DragTo("feet2", 2, 1, 0);
		Assert.Null(GameObject.Find("feet2"));
		Assert.Equal(1f, Play.Sprite("s2").color.a);
		game.Wait(4);
		Assert.Equal(0f, Play.At("next").y, 2);
		game.Tap("next");
		Play.Scene("screen8");
	}

	[Fact]
	public void Screen8UnsteeredNeedleStitchesToNextC()
	{
		GameDriver game = Play.Start("screen8");
		game.Wait(1.5f);
		game.Tap("OkBtn");
		game.Wait(1);
		Assert.Equal(5.91f, Play.At("DialogBox").y, 2);
		game.Wait(1);
		game.Tap("OkBtn");
		game.Wait(5);
		Assert.Contains(EngineHost.Objects(true), o => o.name == "Dot(Clone)" && o.transform.parent.name == "Bg1");
		game.Wait(30);
		Assert.Equal(5.21f, Play.At("NextBtn").y, 2);
		Assert.Equal(3.36f, Play.At("Slimachine").y, 2);
		Assert.True(GameObject.Find("yee2").GetComponent<AudioSource>().isPlaying);
		game.Tap("NextBtn");
		Play.Scene("screen9");
	}

	[Fact]
	public void Screen8SteeringOffTheLineStopsTheRoundAndReplayStartsItAtOnce()
	{
		GameDriver game = Play.Start("screen8");
		game.Wait(3.5f);
		game.Tap("OkBtn");
		game.Wait(7);
		game.Hold("Right", 4);
		game.Wait(1.5f);
		Assert.Equal(6f, Play.At("ReplayBtn").y, 2);
		Assert.Equal(6f, Play.At("SkipBtn").y, 2);
		Assert.False(GameObject.Find("Right").GetComponent<tk2dButton>().enabled);
		float scroll = Play.At("Bg1").y;
		game.Wait(1);
		Assert.Equal(scroll, Play.At("Bg1").y);
		game.Tap("ReplayBtn");
		Play.Scene("screen8");
		// Replay sets GameManager.ok. In the replayed round DialogBox stays at y 14 and the Right
		// button is back at x 3.6, and Skip clears ok again.
		Assert.True(GameManager.Instance.ok);
		game.Wait(2);
		Assert.Equal(14f, Play.At("DialogBox").y);
		Assert.Equal(3.6f, Play.At("Right").x, 2);
		game.Tap("SkipBtn");
		Play.Scene("screen9");
		Assert.False(GameManager.Instance.ok);
	}

	[Fact]
	public void Screen9ShoesTakeThePickedColourIntoTheBoxes()
	{
		GameDriver game = Play.Start("screen9");
		// The colour is set before the reload, so the scene that Load builds sees 4, which the
		// shoes show as the purple below.
		GameManager.Instance.color = 4;
		game.Load("screen9");
		Color purple = new Color(150f / 255f, 22f / 255f, 231f / 255f, 1);
		for (int i = 1; i <= 6; i++) {
			game.DragTo("shoe" + i, Play.At("st" + i).x, Play.At("st" + i).y, 0);
			Assert.Null(GameObject.Find("shoe" + i));
			Assert.Equal(purple, Play.Sprite("st" + i).color);
		}
		game.Wait(6);
		Assert.Equal(-0.5f, Play.At("box11").y, 2);
		Assert.Equal(Play.At("boxa3").x, Play.At("boxaa3").x, 2);
		Assert.Equal(0f, Play.At("next").y, 2);
		game.Tap("next");
		Play.Scene("screen10");
	}

	[Fact]
	public void Screen10ButtonsComeInForReplayRateAndHome()
	{
		GameDriver game = Play.Start("2_SEL");
		GameManager.Instance.color = 3;
		game.Load("screen10");
		game.Wait(0.1f);
		Assert.Equal(new Color(83f / 255f, 80f / 255f, 231f / 255f, 1), Play.Sprite("main1").color);
		game.Wait(12);
		foreach (string button in new string[] { "replay", "home", "rate" })
			Assert.Equal(-3.82f, Play.At(button).x, 2);
		Assert.True(GameObject.Find("str4").GetComponent<ParticleSystem>().isPlaying);
		game.Tap("rate");
		game.Tap("replay");
		Play.Scene("screen1");
		game.Load("screen10");
		game.Wait(12);
		game.Tap("home");
		Play.Scene("2_SEL");
		game.Wait(0.1f);
		// Logo shown appears only once even though 2_SEL was entered twice, so the second entry
		// prints it no more.
		Assert.Equal(1, Play.Output.ToString().Split("Logo shown").Length - 1);
		Assert.Contains("ShowChartboost", Play.Output.ToString());
		Assert.Contains("RateUs", Play.Output.ToString());
	}
}
