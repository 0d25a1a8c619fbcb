/*
 * Checks the menu scene 2_SEL through a GameDriver: a logo on the first start only, the menu
 * buttons, and a single music object kept across loads. It also checks the money, PIN and store
 * keys written on a first launch and left alone afterwards, and how GetBool reads a stored int.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void GetBoolFallsBackOnlyForAMissingKey()
	{
		new GameDriver();
		Assert.True(PlayerPrefsX.GetBool("first_time_lock_items", true));
		PlayerPrefs.SetInt("first_time_lock_items", 0);
		// After SetInt 0 the key exists, so the true fallback is ignored and false is read.
		Assert.False(PlayerPrefsX.GetBool("first_time_lock_items", true));
		PlayerPrefsX.SetBool("first_time_lock_items", true);
		Assert.True(PlayerPrefsX.GetBool("first_time_lock_items", false));
	}

	[Fact]
	public void FirstStartShowsTheLogoThenTheMenuAndLaterStartsSkipIt()
	{
		GameDriver game = Play.Start("2_SEL");
		GameObject music = GameObject.Find("BgSound");
		game.Wait(1);
		Assert.NotNull(GameObject.Find("LogoObject"));
		// One second in, the logo is up and MainMenu waits at y 12. By 12 s the logo is gone and
		// the menu sits at 0.
		Assert.Equal(12f, Play.At("MainMenu").y);
		game.Wait(11);
		Assert.Null(GameObject.Find("LogoObject"));
		Assert.Equal(0f, Play.At("MainMenu").y);
		Assert.Equal(9.6f, Play.At("tk2dCamera").x, 2);
		Assert.Equal(7.64f, Play.At("pri").x, 2);
		Assert.Equal(3.08f, Play.At("play").x, 2);
		Assert.Equal(3.08f, Play.At("rate").x, 2);
		game.Tap("rate");
		game.Tap("more");
		Assert.Contains("RateUs", Play.Output.ToString());
		Assert.Contains("LoadMoreFun", Play.Output.ToString());
		game.Tap("play");
		Play.Scene("screen1");

		game.Load("2_SEL");
		game.Wait(0.1f);
		Assert.Equal(0f, Play.At("MainMenu").y);
		// After the reload there is still exactly one BgSound, the same object found on the first
		// start, and it is still playing.
		Assert.Single(EngineHost.Objects(false).FindAll(o => o.name == "BgSound"));
		Assert.Same(music, GameObject.Find("BgSound"));
		Assert.True(music.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(1, Play.Output.ToString().Split("Logo shown").Length - 1);
	}

	[Fact]
	public void FirstLaunchSetsMoneyPinAndItemKeysOnlyOnce()
	{
		GameDriver game = Play.Start("2_SEL");
		game.Wait(0.1f);
		Assert.Equal(500f, PlayerPrefs.GetFloat("CASH_IN_ACCOUNT"));
		Assert.Equal(100f, PlayerPrefs.GetFloat("CASH_IN_HAND"));
		Assert.Equal("1111", PlayerPrefs.GetString("USER_PIN"));
		Assert.Equal("user", PlayerPrefs.GetString("USER_NAME"));
		foreach (string[] keys in new string[][] { AppConstants.store_ice_items, AppConstants.store_toy_items, AppConstants.store_cafe_items })
			foreach (string key in keys)
				Assert.Equal("0", PlayerPrefs.GetString(key));

		// Values changed after the first launch survive reloading 2_SEL: 42 and "1" are read back
		// rather than 500 and "0".
		PlayerPrefs.SetFloat("CASH_IN_ACCOUNT", 42);
		PlayerPrefs.SetString(AppConstants.store_toy_items[3], "1");
		game.Load("2_SEL");
		game.Wait(0.1f);
		Assert.Equal(42f, PlayerPrefs.GetFloat("CASH_IN_ACCOUNT"));
		Assert.Equal("1", PlayerPrefs.GetString(AppConstants.store_toy_items[3]));
	}
}
