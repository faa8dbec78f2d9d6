/*
 * Drives the main menu through the Play console: the Config dialog and its Controls, Music, Reset
 * and Exit buttons, the Shop and Quit buttons, saving progress to the prefs file, the rate
 * question, and the two cross-promotion items. Many tests check Controller.showingQuestion, which
 * is true while a dialog or popup is up; during that time the Shop click is ignored. Timings are
 * checked by waiting on both sides of the moment a change is expected. A second Launch with the
 * same prefs file plays the part of the game's next start.
 */
using System.IO;
using System.Text;
using UnityEngine;
using Xunit;
using static Play;

public class MainMenuTests
{
	[Fact]
	public void Config_opens_the_dialog_once_and_plays_its_sound ()
	{
		Launch ();
		Do ("click Config");
		Assert.True (Audio ("Config").isPlaying);
		Assert.True (Controller.showingQuestion);
		Assert.Equal ("Buttons", Drawn ("ControlsInfo").text);

		Do ("click Config");
		// A second Config click must not stack another dialog, so exactly one Controls drawing
		// remains.
		Assert.Single (Engine.drawn, d => d.name == "Controls");
	}

	[Fact]
	public void Controls_flips_between_buttons_and_swipe ()
	{
		Launch ();
		Do ("click Config", "click Controls");
		Assert.Equal ("Swipe", Controller.controls);
		Assert.Equal ("Swipe", Drawn ("ControlsInfo").text);
		Do ("click Controls");
		Assert.Equal ("Buttons", Drawn ("ControlsInfo").text);
	}

	[Fact]
	public void Music_flips_off_and_on_and_the_controller_stops_and_plays_it ()
	{
		Launch ();
		Do ("click Config", "click Music");
		Assert.Equal ("OFF", Drawn ("MusicInfo").text);
		// Music OFF stops the Controller's audio at once, and ON starts it again.
		Assert.False (Audio ("Controller").isPlaying);
		Do ("click Music");
		Assert.Equal ("ON", Drawn ("MusicInfo").text);
		Assert.True (Audio ("Controller").isPlaying);
	}

	[Fact]
	public void Reset_clears_saved_progress_and_brings_back_the_first_run_values ()
	{
		var prefs = Launch ();
		// Pause saves Level=5 to the file so Reset has something to clear, and Music and Controls
		// are flipped to OFF and Swipe so Reset has to restore them.
		Do ("set Controller.level 5", "set Controller.totalAmount 700", "pause", "click Config", "click Music", "click Controls");
		Assert.Contains ("Level=5", File.ReadAllText (prefs));

		Do ("click Reset");
		// Reset brings back level 1, an empty bank, music ON, button controls and bike 1 owned
		// (Player01 = 1).
		Assert.Equal ((1, 0f, "ON", "Buttons", 1), (Controller.level, Controller.totalAmount, Controller.music, Controller.controls, Controller.Player01));
		Assert.DoesNotContain ("Level=5", File.ReadAllText (prefs));
	}

	[Fact]
	public void Exit_or_escape_closes_the_dialog ()
	{
		Launch ();
		Do ("click Config", "click Exit");
		Assert.Null (Drawn ("Controls"));
		Assert.False (Controller.showingQuestion);

		Do ("click Config");
		// Escape closes the open dialog first and must not also quit.
		var shown = Do ("key escape");
		Assert.Null (Drawn ("Controls"));
		Assert.False (Controller.showingQuestion);
		Assert.DoesNotContain ("> quit", shown);
	}

	[Fact]
	public void A_click_reaches_only_the_topmost_button ()
	{
		Launch ();
		Do ("click Config");
		// With the dialog open, the Quit click is taken by the dialog, which closes, and the game
		// does not quit.
		var shown = Do ("click Quit");
		Assert.Null (Drawn ("Controls"));
		Assert.DoesNotContain ("> quit", shown);
	}

	[Fact]
	public void Shop_loads_the_selection_but_not_while_a_dialog_shows ()
	{
		Launch ();
		Do ("click Config", "click Shop");
		// The showing dialog blocks the Shop, so the scene stays MainMenu until Exit closes it.
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Do ("click Exit", "click Shop");
		Assert.Equal ("Selection", Application.loadedLevelName);
		Assert.True (Audio ("Controller").isPlaying);
	}

	[Fact]
	public void Quit_saves_progress_and_quits ()
	{
		var prefs = Launch ();
		Do ("set Controller.level 4");
		Assert.Contains ("> quit", Do ("click Quit"));
		Assert.Contains ("Level=4", File.ReadAllText (prefs));
	}

	[Fact]
	public void Quit_does_nothing_while_playing_or_after_a_crash ()
	{
		Launch ();
		Do ("set Controller.canPlay true");
		// Quit and escape are both refused while canPlay is true and while the player is crashed;
		// once neither holds, escape alone quits.
		Assert.DoesNotContain ("> quit", Do ("click Quit") + Do ("key escape"));
		Do ("set Controller.canPlay false", "set Player_Handle.crashed true");
		Assert.DoesNotContain ("> quit", Do ("click Quit") + Do ("key escape"));
		Do ("set Player_Handle.crashed false");
		Assert.Contains ("> quit", Do ("key escape"));
	}

	[Fact]
	public void Progress_is_saved_after_a_fifth_of_a_second_and_read_back_at_the_next_start ()
	{
		var prefs = Launch ();
		Do ("set Controller.level 3", "set Controller.Player04 1");
		// The save is not done at once but within a 0.15 s wait.
		Assert.DoesNotContain ("Level=3", File.ReadAllText (prefs));
		Do ("wait 0.15");
		Assert.Contains ("Level=3", File.ReadAllText (prefs));
		Do ("wait 1");
		Assert.Null (GameObject.Find ("LoadingStart"));

		// Launching again with the same file reads back level 3 and Player04 = 1.
		Launch (prefs);
		Assert.Equal ((3, 1), (Controller.level, Controller.Player04));
	}

	[Fact]
	public void Pausing_the_app_saves_progress ()
	{
		var prefs = Launch ();
		Do ("set Controller.record 900", "pause");
		Assert.Contains ("Record=900", File.ReadAllText (prefs));
	}

	[Fact]
	public void The_rate_question_shows_on_the_fourth_start_and_escape_closes_it ()
	{
		var prefs = Launch ();
		// Starts 2, 3 and 4 are made by relaunching with the same prefs; each waits 1.1 s first so
		// the progress is saved, and the question stays hidden on starts 1 to 3.
		for (var start = 2; start <= 4; start++)
		{
			Assert.Null (Drawn ("Yes"));
			Do ("wait 1.1");
			Launch (prefs);
		}
		Do ("wait 1.1");
		// Controller.rate counts the starts, so on the fourth start it reads 4 and the question is
		// up.
		Assert.Equal (4, Controller.rate);
		Assert.True (Controller.showingQuestion);
		Assert.Contains ("> opened URL market://details?id=com.example.app", Do ("click Yes"));

		Assert.DoesNotContain ("> quit", Do ("key escape"));
		Assert.Null (Drawn ("Yes"));
		Assert.False (Controller.showingQuestion);
	}

	[Fact]
	public void The_entry_promotion_pops_up_after_four_seconds_slides_in_and_closes ()
	{
		Launch ();
		// The popup is absent at 3.8 s and present at 4.1 s, starting left of the screen (x below
		// 0); 1.5 s later it rests at x 460.
		Do ("wait 3.8");
		Assert.Null (Drawn ("Frame"));
		Do ("wait 0.3");
		Assert.True (Drawn ("Frame").rect.x < 0);
		Assert.True (Controller.showingQuestion);
		Do ("wait 1.5");
		Assert.Equal (460, Drawn ("Frame").rect.x);

		Assert.Contains ("> opened URL ", Do ("click Frame"));
		Assert.Null (Drawn ("Frame"));
		Assert.False (Controller.showingQuestion);

		// A click before the link has come does nothing; once it has, the click opens it.
		Launch (wwwSeconds: "3");
		// Launch passes 3 as WWW_SECONDS, so at 5.6 s the frame is up but has no link yet, and 6 s
		// later it has one.
		Assert.DoesNotContain ("> opened URL", Do ("wait 5.6", "click Frame"));
		Assert.NotNull (Drawn ("Frame"));
		Assert.Contains ("> opened URL ", Do ("wait 6", "click Frame"));
	}

	[Fact]
	public void No_or_escape_closes_the_entry_promotion_without_opening_it ()
	{
		Launch ();
		Do ("wait 5.5");
		// No closes the popup without opening a link.
		Assert.DoesNotContain ("> opened URL", Do ("click No"));
		Assert.Null (Drawn ("Frame"));

		Launch ();
		Do ("wait 5.5", "key escape");
		Assert.Null (Drawn ("Frame"));
		Assert.False (Controller.showingQuestion);
	}

	[Fact]
	public void The_icon_fetches_its_picture_and_link_blinks_and_goes_away_once_play_starts ()
	{
		var folder = Directory.CreateTempSubdirectory ().FullName;
		foreach (var game in new[] { "PrincessAndStar", "MagicRenovation", "DivineTrafficMaster" })
		{
			Directory.CreateDirectory (Path.Combine (folder, "assets/flash", game));
			File.WriteAllText (Path.Combine (folder, "assets/flash", game, game + ".png"), game);
			File.WriteAllText (Path.Combine (folder, "assets/flash", game, game + ".txt"), "market://" + game);
		}
		Launch (wwwFolder: folder);
		Do ("wait 0.1");
		var picture = GameObject.Find ("Icon").GetComponent<GUI_Texture_IconCrossPromotion> ().style_1.normal.background;
		Assert.Contains ("> opened URL market://" + Encoding.UTF8.GetString (picture.bytes), Do ("click Icon"));

		// The cover is checked before and after a 0.4 s wait, and a blink means its presence has
		// flipped.
		var shown = Drawn ("IconCover") != null;
		Do ("wait 0.4");
		Assert.NotEqual (shown, Drawn ("IconCover") != null);

		// Once play is allowed, the icon object is removed.
		Do ("set Controller.canPlay true");
		Assert.Null (GameObject.Find ("Icon"));
	}

	[Fact]
	public void The_icon_with_nothing_to_fetch_has_no_picture_and_opens_no_link ()
	{
		Launch ();
		Do ("wait 0.1");
		// Without WWW_FOLDER there is nothing to fetch, so the icon has no picture and its click
		// opens a link with no text.
		Assert.Null (GameObject.Find ("Icon").GetComponent<GUI_Texture_IconCrossPromotion> ().style_1.normal.background);
		Assert.Contains ("> opened URL \n", Do ("click Icon"));
	}
}
