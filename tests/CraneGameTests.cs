/*
 * Drives the crane game, the tilt step and the placed effects on several screens through a
 * GameDriver, then checks text meshes, positions and PlayerPrefs. Crane rounds use CarriageTo to
 * move the carriage and Grab to pick up a tagged item, and an item dropped over x -3.75 is scored.
 * The crane tests set CASH_IN_ACCOUNT to 500 and check what is banked when the 80 second round
 * ends.
 */
using UnityEngine;
using Xunit;

public class CraneGameTests
{
	static string Score()
	{
		return GameObject.Find("score").GetComponent<tk2dTextMesh>().text;
	}

	/// <summary>
	/// Holds the handle to one side until the carriage is over x.
	/// </summary>
	static void CarriageTo(GameDriver game, float x)
	{
		// The last DragTo argument grows with the distance: |gap|/2.2 less 0.1, never below 0. A
		// gap of 4.4 gives 1.9, and a gap of 0.2 gives 0.
		float gap = x - Play.At("topcover").x;
		game.DragTo("handle", gap > 0 ? 0.2f : -0.2f, -2.42f, System.Math.Max(0, System.Math.Abs(gap) / 2.2f - 0.1f));
	}

	static GameObject Grab(GameDriver game, string tag)
	{
		Transform row = GameObject.Find("objects").transform;
		GameObject item = null;
		// Scanning from the last child down leaves item at the first child with the tag. With no
		// match it stays null, and the next line throws.
		for (int i = row.childCount - 1; i >= 0; i--)
			if (row.GetChild(i).gameObject.tag == tag)
				item = row.GetChild(i).gameObject;
		CarriageTo(game, item.transform.position.x);
		game.Tap("push");
		game.Wait(3);
		Assert.Same(item, GameObject.Find("crane").transform.GetChild(1).gameObject);
		return item;
	}

	[Fact]
	public void TimerCountsDownAndStopsWhilePaused()
	{
		GameDriver game = Play.Start("game");
		Assert.Equal("1:20", GameObject.Find("time").GetComponent<tk2dTextMesh>().text);
		game.Wait(2.5f);
		// With 80 less 2.5 s left the timer shows 1:17, so part seconds are dropped. The 3 s spent
		// paused don't count, so one more second gives 1:16.
		Assert.Equal("1:17", GameObject.Find("time").GetComponent<tk2dTextMesh>().text);
		game.Tap("pause");
		Assert.NotNull(GameObject.Find("dia"));
		game.Wait(3);
		Assert.Equal("1:17", GameObject.Find("time").GetComponent<tk2dTextMesh>().text);
		game.Tap("resume");
		Assert.Null(GameObject.Find("dia"));
		game.Wait(1);
		Assert.Equal("1:16", GameObject.Find("time").GetComponent<tk2dTextMesh>().text);
	}

	[Fact]
	public void ItemsDroppedInTheChuteScoreByKindAndTheMoneyIsBankedAtTheEnd()
	{
		GameDriver game = Play.Start("game");
		PlayerPrefs.SetFloat("CASH_IN_ACCOUNT", 500);
		game.Wait(3);
		string[] kinds = { "note", "gold", "black" };
		// These are running totals after note, gold and black, so the kinds add 10, 50 and -20.
		// Banking 40 on top of 500 gives the 540 checked below.
		string[] totals = { "10$", "60$", "40$" };
		for (int i = 0; i < 3; i++) {
			GameObject item = Grab(game, kinds[i]);
			CarriageTo(game, -3.75f);
			game.Tap("push");
			game.Wait(2);
			Assert.DoesNotContain(item, EngineHost.Objects(false));
			Assert.Equal(totals[i], Score());
		}
		game.Wait(80 - Time.time);
		Assert.False(GameObject.Find("push").GetComponent<tk2dButton>().enabled);
		Assert.Equal(540f, PlayerPrefs.GetFloat("CASH_IN_ACCOUNT"));
		game.Wait(7);
		Play.Scene("2_SEL");
	}

	[Fact]
	public void AnItemHeldWhenTheTimeRunsOutIsCountedBeforeTheMoneyIsBanked()
	{
		GameDriver game = Play.Start("game");
		PlayerPrefs.SetFloat("CASH_IN_ACCOUNT", 500);
		game.Wait(3);
		Grab(game, "gold");
		CarriageTo(game, -3.75f);
		game.Wait(80 - Time.time);
		game.Wait(2);
		Assert.Equal("50$", Score());
		Assert.Equal(550f, PlayerPrefs.GetFloat("CASH_IN_ACCOUNT"));
	}

	[Fact]
	public void AnItemDroppedOutsideTheChuteGoesBackUnscoredAndALossBanksNothing()
	{
		GameDriver game = Play.Start("game");
		PlayerPrefs.SetFloat("CASH_IN_ACCOUNT", 500);
		game.Wait(3);
		GameObject item = Grab(game, "black");
		game.Tap("push");
		game.Wait(1);
		Assert.Same(GameObject.Find("objects").transform, item.transform.parent);
		Assert.Equal(-1.48f, item.transform.position.y, 2);
		Assert.Equal("0$", Score());
		Grab(game, "black");
		CarriageTo(game, -3.75f);
		game.Tap("push");
		game.Wait(2);
		// A negative total is not banked: the account stays at 500 and the score reads 0$ once the
		// round ends.
		Assert.Equal("-20$", Score());
		game.Wait(80 - Time.time);
		Assert.Equal(500f, PlayerPrefs.GetFloat("CASH_IN_ACCOUNT"));
		Assert.Equal("0$", Score());
	}

	[Fact]
	public void TiltPastFiftyDegreesEndsTheStepOnce()
	{
		GameDriver game = Play.Start("tilt");
		game.Tilt(0.5f);
		game.Wait(2.1f);
		// A tilt of 0.5 turns the phone to 50.5 degrees, which ends the step: AccelerometerInput,
		// Ind and i3 are gone. The later wait shows the angle no longer moves.
		Assert.Equal(50.5f, GameObject.Find("phone").transform.eulerAngles.z, 2);
		Assert.Null(GameObject.Find("phone").GetComponent<AccelerometerInput>());
		Assert.Null(GameObject.Find("Ind"));
		Assert.Null(GameObject.Find("i3"));
		Assert.Contains("SendMessage tilt1 has no receiver!", Play.Output.ToString());
		game.Wait(0.1f);
		Assert.Equal(50.5f, GameObject.Find("phone").transform.eulerAngles.z, 2);
	}

	[Fact]
	public void TiltOutsideTheRangeTurnsNothing()
	{
		foreach (float tilt in new float[] { 0.05f, 0.6f }) {
			GameDriver game = Play.Start("tilt");
			game.Tilt(tilt);
			game.Wait(0.1f);
			Assert.Equal(0f, GameObject.Find("phone").transform.eulerAngles.z);
			Assert.NotNull(GameObject.Find("Ind"));
		}
	}

	[Fact]
	public void EachPlacedEffectChangesItsObjectOverTime()
	{
		string[][] placed = {
			new string[] { "screen1", "rays" }, new string[] { "screen2", "arrow" }, new string[] { "screen2", "tire1" },
			new string[] { "screen3", "lights" }, new string[] { "screen4", "arrow" }, new string[] { "screen5", "char" },
			new string[] { "screen5", "arrow" }, new string[] { "screen7", "girl" }, new string[] { "screen9", "rays" },
			new string[] { "screen10", "replay" }, new string[] { "screen10", "home" }, new string[] { "screen10", "rays" }
		};
		foreach (string[] effect in placed) {
			GameDriver game = Play.Start(effect[0]);
			Transform t = GameObject.Find(effect[1]).transform;
			tk2dSprite sprite = t.gameObject.GetComponent<tk2dSprite>();
			string before = State(t, sprite);
			bool changed = false;
			// Takes up to 75 samples 0.02 s apart, 1.5 s in all, and stops at the first change.
			for (int frame = 0; frame < 75 && !changed; frame++) {
				game.Wait(0.02f);
				changed = State(t, sprite) != before;
			}
			Assert.True(changed, effect[1] + " on " + effect[0]);
		}
	}

	static string State(Transform t, tk2dSprite sprite)
	{
		// Vectors print with two decimals and colours with three, so a change too small to reach
		// those digits counts as no change.
		return t.position + " " + t.localScale + " " + t.eulerAngles + " " + (sprite == null ? "" : sprite.color.ToString());
	}
}
