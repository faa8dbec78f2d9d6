/*
 * Drives the level flow through the Play console: the loading screens that save a level and load
 * its scene, the start of a level, the speed and chase banners, and the score table with its
 * buttons. Each test begins with Launch, which resets the static Controller and Player_Handle
 * fields and returns the prefs file path, so saved values can be read straight from that file. The
 * Ride helper leaves every score-table test at the same finished run with known results.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static Play;

public class LevelTests
{
	[Fact]
	public void Loading_shows_time_and_criminals_saves_and_loads_the_level ()
	{
		var prefs = Launch ();
		Do ("set Controller.time 60", "set Controller.criminals 3", "set Controller.level 7", "open Loading");
		Assert.Equal (("60s", "3"), (Drawn ("Time").text, Drawn ("Criminals").text));
		// The scene name pads the level number to two digits (7 gives Level_07, 3 gives Level_03),
		// and the load is printed within a 0.3 s wait.
		Assert.Contains ("> loaded scene Level_07", Do ("wait 0.3"));
		// Loading writes the level to prefs as Level=7, so a later Launch with this file starts
		// from it.
		Assert.Contains ("Level=7", File.ReadAllText (prefs));
	}

	[Fact]
	public void Loading_restart_shows_the_ad_and_counts_level_0_as_1 ()
	{
		Launch ();
		Do ("set Controller.level 0", "open LoadingRestart");
		Assert.NotNull (GameObject.Find ("ShowAds(Clone)"));
		Assert.Contains ("> loaded scene Level_01", Do ("wait 0.3"));
		// Level 0 is raised to 1, both in the loaded scene name and in Controller.level.
		Assert.Equal (1, Controller.level);
	}

	[Fact]
	public void A_level_start_sets_the_objective_resets_the_run_and_allows_play_1_3_s_in ()
	{
		Launch ();
		// Score 800 and music OFF are set first so the checks below can show that the level start
		// zeroes the score and keeps the music silent.
		Do ("set Controller.level 3", "set Controller.score 800", "set Controller.music OFF", "open Loading", "wait 0.25");
		Assert.Equal ("Level_03", Application.loadedLevelName);
		Assert.Equal (("3", "4000", "60"), (Drawn ("Level").text, Drawn ("Objective").text, Drawn ("Time").text));
		Assert.Equal ((0, 2f), (Controller.score, Time.timeScale));
		Assert.False (Audio ("Controller").isPlaying);
		// Play is still barred after another 0.55 s and allowed 0.1 s later, so the switch to
		// canPlay falls inside that last wait.
		Do ("wait 0.55");
		Assert.False (Controller.canPlay);
		Do ("wait 0.1");
		Assert.True (Controller.canPlay);
	}

	[Fact]
	public void The_banners_slide_in_while_fast_or_chased_and_out_otherwise ()
	{
		Launch ();
		Do ("open Loading", "wait 1", "set Player_Handle.speed 250", "set Controller.police true", "wait 0.5");
		// Speed 250 with a chase brings both banners to x 1500 or less within 0.5 s, and speed 220
		// without one sends both back to 3000 or more, so the speed threshold lies between those
		// two values.
		Assert.Equal ((true, true), (Drawn ("HighSpeedBanner").rect.x <= 1500, Drawn ("PoliceScapeBanner").rect.x <= 1500));
		Do ("set Player_Handle.speed 220", "set Controller.police false", "wait 0.5");
		Assert.Equal ((true, true), (Drawn ("HighSpeedBanner").rect.x >= 3000, Drawn ("PoliceScapeBanner").rect.x >= 3000));
		Do ("set Player_Handle.speed 250", "set Player_Handle.crashed true", "wait 0.5");
		// A crash keeps the high-speed banner out even at speed 250.
		Assert.True (Drawn ("HighSpeedBanner").rect.x >= 3000);
	}

	// A ride of level 1 ends with these results and its score table.
	static string Ride ()
	{
		var prefs = Launch ();
		Do ("open Loading", "wait 1", "set Controller.score 1500", "set Controller.distance 900", "set Controller.highspeed 300",
			"set Controller.policescape 300", "set Controller.overtakes 7", "open ScoreTable", "wait 3");
		return prefs;
	}

	[Fact]
	public void The_score_table_counts_up_adds_the_total_to_the_bank_and_beats_the_record ()
	{
		Ride ();
		// Record equals Total because this run beats the fresh record from Launch; Objective 1000
		// is what level 1 asks for.
		foreach (var (name, text) in new[] { ("Score", "1500"), ("Distance", "900"), ("HighSpeed", "300"), ("PoliceScape", "300"), ("Total", "2100"), ("Record", "2100"), ("Objective", "1000"), ("OverTakes", "7") })
			Assert.Equal (text, Drawn (name).text);
		Assert.Equal (2100f, Controller.totalAmount);
		Assert.False (Audio ("ScoreTable(Clone)").isPlaying);
	}

	[Fact]
	public void Ranking_submits_the_total_share_opens_the_sheet_and_home_stops_play ()
	{
		Ride ();
		// The ranking click submits the run's 2100 as the best score.
		Assert.Contains ("> leaderboard YOUR_LEADERBOARD_ID shown, best 2100", Do ("click Ranking"));
		Do ("click Share");
		Assert.NotNull (GameObject.Find ("Share(Clone)"));
		Do ("click Home");
		Assert.False (Controller.canPlay);
		Assert.Contains ("> loaded scene Level_01", Do ("wait 0.3"));
	}

	[Fact]
	public void Next_saves_and_restart_starts_loading ()
	{
		var prefs = Ride ();
		Do ("click Next");
		// Next writes the bank to prefs as TotalAmount=2100 and shows the ad before the scene
		// loads.
		Assert.Contains ("TotalAmount=2100", File.ReadAllText (prefs));
		Assert.NotNull (GameObject.Find ("ShowAds(Clone)"));
		Assert.True (Audio ("Next").isPlaying);
		Assert.Contains ("> loaded scene Level_01", Do ("wait 0.3"));

		Ride ();
		Do ("click Restart");
		Assert.NotNull (GameObject.Find ("LoadingRestart(Clone)"));
	}
}
