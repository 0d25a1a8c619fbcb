/*
 * Plays the screen5 catching game and the screen6 colour-and-trace step through a GameDriver,
 * feeding held buttons, taps, drags and sent messages over game time. The tests then read
 * positions with Play.At and sprites with Play.Sprite to check the score, which buttons slid in,
 * sprite names and tints. Each one ends by naming the expected next scene with Play.Scene.
 */
using UnityEngine;
using Xunit;

public class CatchAndCutTests
{
	/// <summary>
	/// The first item still above the basket: they fall in order i1, i2, ...
	/// </summary>
	static GameObject NextItem()
	{
		for (int i = 1; i <= 20; i++) {
			GameObject item = GameObject.Find("i" + i);
			if (item != null && item.transform.position.y > Play.At("basket").y)
				return item;
		}
		return null;
	}

	[Fact]
	public void Screen5SteeringUnderTheItemsCatchesEnoughAndNextLoadsScreen6()
	{
		GameDriver game = Play.Start("screen5");
		game.Wait(1.6f);
		while (Time.time < 30) {
			GameObject item = NextItem();
			float gap = item == null ? 0 : item.transform.position.x - Play.At("basket").x;
			// When the basket is more than 0.3 units off, the button is held for a fifth of the
			// gap in seconds: a gap of 1.5 holds right for 0.3 s. Closer than that, the loop waits
			// 0.04 s.
			if (System.Math.Abs(gap) > 0.3f)
				game.Hold(gap > 0 ? "right" : "left", System.Math.Abs(gap) / 5);
			else
				game.Wait(0.04f);
		}
		// Catching more than 10 brings next down to y 0 and leaves replay up at 8. The next test
		// expects the opposite when 1 to 10 are caught without steering.
		Assert.True(s5_game.score > 10, "caught " + s5_game.score);
		game.Wait(3);
		Assert.Equal(0f, Play.At("next").y, 2);
		Assert.Equal(8f, Play.At("replay").y);
		Assert.Equal(-10f, Play.At("left").x, 2);
		game.Tap("next");
		Play.Scene("screen6");
	}

	[Fact]
	public void Screen5TooFewCaughtOffersReplayWhichStartsAgainFromZero()
	{
		GameDriver game = Play.Start("screen5");
		game.Wait(31);
		Assert.InRange(s5_game.score, 1, 10);
		Assert.Equal(8f, Play.At("next").y);
		Assert.Equal(0f, Play.At("replay").y, 2);
		Assert.Equal(0f, Play.At("skip").y, 2);
		game.Tap("replay");
		Play.Scene("screen5");
		Assert.Equal(0, s5_game.score);
		Assert.Equal(8f, Play.At("replay").y);
		game.Tap("skip");
		Play.Scene("screen6");
	}

	[Fact]
	public void Screen5AnItemMeetingCheeseShowsTheCheesePacket()
	{
		GameDriver game = Play.Start("screen5");
		game.Wait(0.1f);
		GameObject shelf = new GameObject("shelf");
		shelf.tag = "chs";
		shelf.transform.position = new Vector3(Play.At("i1").x, 2, 0);
		shelf.AddComponent<Collider2D>();
		Assert.Equal("items 1", Play.Sprite("i1").CurrentSpriteName);
		game.Wait(2);
		Assert.Equal("cheese packet", Play.Sprite("i1").CurrentSpriteName);
	}

	[Fact]
	public void Screen6PickedColourTintsAndBothPiecesAreTracedTwice()
	{
		GameDriver game = Play.Start("screen6");
		game.Send("Main", "select", "3");
		Assert.Equal(3, GameManager.Instance.color);
		Assert.Equal(new Color(83f / 255f, 80f / 255f, 231f / 255f, 1), Play.Sprite("leather1").color);
		game.Wait(6);
		Assert.Equal(0f, Play.At("pencil").x, 2);
		for (int pass = 1; pass <= 2; pass++) {
			game.DragTo("pencil", 0, 0, 0);
			Assert.Equal(1f, Play.Sprite("outr").color.a);
			game.Wait(8);
			game.DragTo("pencil2", 0, 0, 0);
			Assert.Equal(1f, Play.Sprite("shoel").color.a);
			game.Wait(pass == 1 ? 8 : 11);
		}
		Assert.Equal(8f, Play.At("shoer").x, 2);
		Assert.Equal(8f, Play.At("shoel").x, 2);
		Assert.Equal(0f, Play.At("next").y, 2);
		game.Tap("next");
		Play.Scene("screen7");
	}

	[Fact]
	public void Screen6APencilKeptAboveTheLineStartsNoTrace()
	{
		GameDriver game = Play.Start("screen6");
		game.Send("Main", "select", "1");
		game.Wait(6);
		game.DragTo("pencil", 1, 1, 0);
		Assert.Equal(0f, Play.At("pencil").x, 2);
		Assert.Equal(1.7f, Play.At("pencil").y, 2);
		Assert.Equal(0f, Play.Sprite("outr").color.a);
		Assert.NotNull(GameObject.Find("pencil").GetComponent<Drag>());
	}
}
