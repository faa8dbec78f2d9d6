/*
 * Drives the bike selection scene reached through Shop, and the Location scene after it: browsing
 * bikes, turning the shown model, buying from the bank, and the Back, Home, escape, mode and Play
 * buttons. Buying depends on the bank in Controller.totalAmount, which is empty after Launch.
 * EarnAndRestart fills it through a score table and a relaunch with the same prefs file.
 */
using UnityEngine;
using Xunit;
using static Play;

public class ShopTests
{
	[Fact]
	public void Left_and_right_browse_bikes_1_to_10_and_replace_the_shown_model ()
	{
		Launch ();
		Do ("click Shop");
		// Bike 1 has no Left button and bike 10 has no Right, so browsing stops at both ends.
		Assert.Null (Drawn ("Left"));
		var shown = GameObject.Find ("Moto");
		Do ("click Right");
		Assert.Equal (2, Controller.Player);
		// Each change of bike replaces the Moto object with a new one.
		Assert.NotSame (shown, GameObject.Find ("Moto"));
		Assert.NotNull (Drawn ("Left"));
		Assert.NotNull (Drawn ("BuyNow"));
		for (var bike = 3; bike <= 10; bike++)
			Do ("click Right");
		Assert.Equal (10, Controller.Player);
		Assert.Null (Drawn ("Right"));
		Do ("click Left");
		Assert.Equal (9, Controller.Player);
	}

	[Fact]
	public void The_shown_bike_turns_slowly_and_a_drag_turns_it_with_its_sound ()
	{
		Launch ();
		Do ("click Shop", "wait 1");
		var moto = GameObject.Find ("Moto");
		// After 1 s of slow turning, the model's y angle lies between 5 and 15.
		Assert.InRange (moto.transform.eulerAngles.y, 5, 15);
		for (var frame = 0; frame < 4; frame++)
		{
			// Touch moves are fed one frame at a time to start the turn sound; the drag command
			// then turns the model past -200 and leaves the sound stopped.
			Input.touches.Add (new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2 (20, 0) });
			Engine.Frame (0.05f);
		}
		Assert.True (moto.GetComponent<AudioSource> ().isPlaying);
		Do ("drag 20");
		Assert.True (moto.transform.eulerAngles.y < -200);
		Assert.False (moto.GetComponent<AudioSource> ().isPlaying);
	}

	// Earns 2100 in a ride's score table, saved by its Next, then starts the game again.
	static void EarnAndRestart ()
	{
		var prefs = Launch ();
		Do ("set Controller.score 2100", "open ScoreTable", "wait 0.3", "click Next");
		// The relaunch reads the saved bank back, so the test starts with 2100.
		Launch (prefs);
	}

	[Fact]
	public void BuyNow_takes_the_price_of_an_unowned_bike_from_the_bank ()
	{
		EarnAndRestart ();
		Do ("click Shop", "click Right", "click BuyNow");
		// Bike 2 costs 1000: the bank goes from 2100 to 1100 and Player02 becomes 1 (owned), after
		// which BuyNow hides and Next shows.
		Assert.Equal ((1, 1100f), (Controller.Player02, Controller.totalAmount));
		Assert.Equal ("buy", Audio ("BuyNow").oneShot.name);
		Assert.Null (Drawn ("BuyNow"));
		Assert.NotNull (Drawn ("Next"));
	}

	[Fact]
	public void BuyNow_with_too_little_in_the_bank_asks_and_the_question_closes ()
	{
		Launch ();
		Do ("click Shop", "click Right", "click BuyNow");
		// With the fresh empty bank nothing is taken and the bike stays unowned; the question
		// appears instead.
		Assert.Equal ((0, 0f), (Controller.Player02, Controller.totalAmount));
		Assert.True (Controller.showingQuestion);
		Do ("click Exit");
		Assert.Null (Drawn ("Exit"));
		Assert.False (Controller.showingQuestion);
	}

	[Fact]
	public void An_unowned_bike_hides_Next_and_BackGUI_falls_back_to_bike_1_and_loads_the_level ()
	{
		Launch ();
		Do ("click Shop", "click Right");
		Assert.Null (Drawn ("Next"));
		// BackGUI from an unowned bike falls back to bike 1 before level 1 loads.
		Do ("click BackGUI");
		Assert.Equal (1, Controller.Player);
		Assert.Contains ("> loaded scene Level_01", Do ("wait 0.3"));
	}

	[Fact]
	public void Next_goes_to_the_location_and_back_escape_or_home_to_the_menu ()
	{
		Launch ();
		Assert.Contains ("> loaded scene Location", Do ("click Shop", "click Next"));
		Assert.Contains ("> loaded scene Selection", Do ("click Back"));
		Assert.Contains ("> loaded scene MainMenu", Do ("click Back"));
		Assert.Contains ("> loaded scene MainMenu", Do ("click Shop", "key escape"));
		Assert.Contains ("> loaded scene MainMenu", Do ("click Shop", "click Home"));
		// Escape in Location goes back to Selection, not to the menu.
		Assert.Contains ("> loaded scene Selection", Do ("click Shop", "click Next", "key escape"));
	}

	[Fact]
	public void A_game_mode_is_chosen_only_when_unlocked ()
	{
		Launch ();
		Do ("click Shop", "click Next", "click Mode2");
		Assert.Equal (1, Controller.gameMode);
		// Mode 2 stays locked until Controller.gameMode02 is 1; the selector then moves to x
		// 211.7.
		Do ("set Controller.gameMode02 1", "click Mode2");
		Assert.Equal (2, Controller.gameMode);
		Assert.Equal (211.7f, Drawn ("ModeSelector").rect.x);
	}

	[Fact]
	public void The_location_of_the_level_is_highlighted_and_play_loads_it ()
	{
		Launch ();
		Do ("set Controller.level 3", "click Shop", "click Next");
		// For level 3 the highlight sits at x 328.16.
		Assert.Equal (328.16f, Drawn ("Location").rect.x);
		Do ("click Play");
		Assert.True (Audio ("Play").isPlaying);
		Assert.Contains ("> loaded scene Level_03", Do ("wait 0.3"));
	}
}
