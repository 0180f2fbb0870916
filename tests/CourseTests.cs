/*
 * Plays the golf scenes from start to finish through Game. Each test starts a scene (or the menu)
 * and drives it with host commands such as wait, click, drag, press, key and hold a point for some
 * seconds. It then checks three views of the result: the draws of the last Repaint pass, the lines
 * printed since the last read (music, sounds, ads, loads, logs), and the host's listing of the
 * scene. Each new Game resets the scripts' statics and gets its own PlayerPrefs. So tests set
 * prefs and statics such as banda.hole after creating a Game and before Start. A fresh hole
 * reaches aiming 21 seconds after Start (4 + 1.5 + 4 + 11.5 in the opening test).
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CourseTests
{
	/// <summary>
	/// shot is the point the power-bar test presses by hand with Pointer(1170, 700) and Press, so
	/// "hold {shot} n" swings with n seconds of charge; club is the click that opens the club
	/// choice.
	/// </summary>
	const string shot = "1170 700", club = "click 136 704";

	// Hole number hole + 1 of the course, opened and waiting for the first aim.
	static Game Aiming(Game g, string course = "par3", int hole = 0)
	{
		// banda.hole is static and must be set before Start, so the loaded scene opens on that
		// hole; 0 is the first hole, which the HUD shows as "1".
		banda.hole = hole;
		return g.Start(course).Do("wait 21");
	}

	/// <summary>
	/// Find only returns active objects, so this is null until the tee-up places the ball (the
	/// opening test checks that at 4 s).
	/// </summary>
	static GameObject Ball => GameObject.Find("ball(Clone)");

	// The ball drops into the hole, as a holed shot would.
	static void Sink(Game g)
	{
		// The one-second swing counts as a stroke. Moving the ball to just above the origin and
		// stopping it lands it where the full putt test ends, exactly at Vector3.zero, so one Sink
		// is a hole in one.
		g.Do($"hold {shot} 1", "wait 2");
		Ball.transform.position = new Vector3(0, 0.5f, 0);
		Ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
	}

	[Fact]
	public void Scene_start_plays_the_weather_music_and_shows_the_chosen_golfer_and_clubs()
	{
		using (var g = new Game())
		{
			// These prefs and statics only live in this first Game; the second Game starts from
			// defaults, which give bg_fx music and the mail golfer.
			PlayerPrefs.SetInt("c", 5);
			PlayerPrefs.SetInt("w", 2);
			controller.banda_set = 1;
			banda.danda_set = 2;
			Assert.Contains("[music] rain_fx (loop)", g.Start("par3").Said());
			string look = g.Look();
			Assert.Contains("  vin ", look);
			Assert.DoesNotContain("  mail ", look);
			Assert.Contains("club_set3", look);
			Assert.DoesNotContain("club_set1", look);
		}
		using (var g = new Game())
		{
			Assert.Contains("[music] bg_fx (loop)", g.Start("par3").Said());
			Assert.Contains("  mail ", g.Look());
		}
	}

	[Fact]
	public void Hole_opens_with_the_tee_up_then_the_prepare_view_then_aiming()
	{
		using var g = new Game();
		g.Start("par3").Do("wait 4");
		Assert.Contains("Texture wait_text", g.Screen);
		Assert.Null(Ball);
		Assert.Contains("playing tee_up", g.Look());
		g.Do("wait 1.5");
		// Comparing strings uses Vector3's one-decimal ToString, so 1.317 only needs to be 1.3
		// after rounding.
		Assert.Equal(new Vector3(-321.4f, 1.317f, -383f).ToString(), Ball.transform.position.ToString());
		g.Do("wait 4");
		Assert.Contains("playing prepare", g.Look());
		g.Do("wait 11.5");
		Assert.Contains("RepeatButton sbtn", g.Screen);
		Assert.Contains("playing idle", g.Look());
		Assert.DoesNotContain("[error]", g.Said());
	}

	[Fact]
	public void Aiming_shows_the_hud_waits_for_the_player_and_turns_the_arrow_at_most_ten_degrees()
	{
		using var g = new Game();
		controller.naam = "Alex";
		Aiming(g).Do("wait 3");
		string screen = g.Screen;
		foreach (var label in new[] { "\"0\" (parhole_style) [838", "\"3\" (parhole_style) [935", "\"1\" (parhole_style) [1040",
			"\"200.0 YD\"", " MPH\"", "\"Alex\" (naams)", "\"Score : 0\"", "\"0$\"", "Texture weather1 ", "Texture ground_icon3_small" })
			Assert.Contains(label, screen);
		Assert.Matches("Texture wind_(left|rite)", screen);
		Assert.DoesNotContain("[sound] wooden_shot_audio", g.Said());

		// A precision of 0 compares both values rounded to whole degrees.
		Assert.Equal(40, Camera.main.transform.eulerAngles.y, 0);
		var teer = GameObject.Find("teer").transform;
		Assert.Equal(Ball.transform.position, teer.position);
		float start = teer.eulerAngles.y;
		// A 500-pixel drag to the right turns the arrow +10.
		g.Do("drag 400 300 900 300 2");
		Assert.Equal(start + 10, teer.eulerAngles.y, 1);
		// The 800-pixel drag back ends at start - 10, not start - 6: the turn is capped at 10
		// degrees around the starting aim, not around the current aim.
		g.Do("drag 900 300 100 300 3");
		Assert.Equal(start - 10, teer.eulerAngles.y, 1);

		// A ball just right of the line to the flag: the aim's centre is near 180 and turns past it.
		using var h = new Game();
		banda.hole = 4;
		h.Start("par3");
		// Moving this object 70 along x before the hole opens starts the aim between 171 and 180.
		// Adding 10 then gives up to 190, and the test expects no wrap, since eulerAngles reports
		// 0 to 360.
		GameObject.Find("par4_2").transform.position += new Vector3(70, 0, 0);
		h.Do("wait 21");
		teer = GameObject.Find("teer").transform;
		start = teer.eulerAngles.y;
		Assert.InRange(start, 171, 180);
		h.Do("drag 400 300 900 300 2");
		Assert.Equal(start + 10, teer.eulerAngles.y, 1);
	}

	[Fact]
	public void Club_button_opens_the_clubs_then_their_ranges_and_the_hud_shows_the_range()
	{
		using var g = new Game();
		Aiming(g).Do(club);
		Assert.Contains("Button wooden_btn", g.Screen);
		Assert.Contains("Button iron_btn", g.Screen);
		Assert.Contains("Button putter_btn", g.Screen);
		// Each click picks a club and then a range. The chosen range (195 YD) shows first in the
		// lbls style and then in the HUD's sotti_text style.
		g.Do("click 357 662");
		Assert.Contains("Label \"195 YD\" (lbls)", g.Screen);
		g.Do("click 536 733");
		Assert.Contains("Label \"195 YD\" (sotti_text)", g.Screen);
		Assert.Contains("Button sotti222", g.Screen);
		Assert.Contains("iron1", g.Look());
	}

	[Fact]
	public void Holding_charges_the_power_bar_and_release_launches_the_ball_followed_by_the_camera()
	{
		using var g = new Game();
		Aiming(g);
		Engine.Pointer(1170, 700);
		Engine.Press();
		g.Host.Wait(2);
		// Negative heights draw upward from y 602. After 2 s the bar is -150 to -169 high, and
		// after 4.5 s it is -332.
		Assert.Matches(@"Texture pbpb \[1250 602 13x-1[56]\d", g.Screen);
		g.Host.Wait(2.5f);
		Assert.Contains("Texture pbpb [1250 602 13x-332", g.Screen);
		Engine.Release();
		g.Do("wait 1.1");
		// The ball is still at rest 1.1 s after release and moving faster than 100 by 1.3 s, with
		// the shot sound. So the launch comes between those two times.
		Assert.Equal(Vector3.zero, Ball.GetComponent<Rigidbody>().velocity);
		g.Do("wait 0.2");
		Assert.Contains("[sound] wooden_shot_audio", g.Said());
		Assert.True(Ball.GetComponent<Rigidbody>().velocity.magnitude > 100);
		g.Do("wait 3");
		Assert.True(Vector3.Distance(Camera.main.transform.position, Ball.transform.position) < 95);
		Assert.True(Vector3.Distance(Ball.transform.position, GameObject.Find("par3_1").transform.position) > 200);
	}

	[Fact]
	public void Ball_at_rest_pays_a_long_shot_runs_the_putting_view_once_and_the_next_shot_follows()
	{
		using var g = new Game();
		// 999990 + 25 would be 1000015, but the assert expects 999999, so the cash stops at
		// 999999.
		PlayerPrefs.SetInt("cash", 999990);
		Aiming(g).Do($"hold {shot} 4", "wait 7");
		Assert.Contains("shows + 25$", g.Look());
		Assert.Equal(999999, PlayerPrefs.GetInt("cash"));
		Assert.Contains("playing pre_put", g.Look());
		g.Do("wait 15");
		// The label at x 838 counts strokes: "0" before any shot, "1" after the first, "2" after
		// the putt.
		Assert.Contains("Label \"1\" (parhole_style) [838", g.Screen);
		Assert.Contains("dialog_balloon", g.Look());
		string arrow = g.Screen.Contains("wind_rite") ? "wind_rite" : "wind_left";
		g.Do(club, "click 592 662", "click 536 733", $"hold {shot} 0.3", "wait 3");
		Assert.DoesNotContain("pre_put", g.Look());
		g.Do("wait 3");
		Assert.Contains("Label \"2\" (parhole_style) [838", g.Screen);
		Assert.DoesNotContain("GOOD SHOT", g.Look());
		// Makes up to four short taps, 5 s apart, until the wind arrow recorded before the putt is
		// no longer drawn.
		for (int i = 0; i < 4 && g.Screen.Contains(arrow); i++) g.Do($"hold {shot} 0.1", "wait 5");
		Assert.DoesNotContain(arrow, g.Screen);
	}

	[Fact]
	public void Holing_out_scores_against_par_pays_the_bonus_shows_the_card_and_a_tap_opens_the_next_hole()
	{
		using var g = new Game();
		// From the menu this is a 3.5 s tee shot, then a club and range picked by clicks and a 2 s
		// putt. That holes out in 2 on a par 3, so the card below shows -1.
		g.Start("menu").Do("press aaho", "wait 21", $"hold {shot} 3.5", "wait 25", club, "click 592 662", "click 536 664", $"hold {shot} 2", "wait 3");
		Assert.Contains("[ads] completeAds", g.Said());
		Assert.True(g.Until(() => g.Screen.Contains("Texture birdie"), 5));
		// The banner grows with the frames, not with taps: ten taps take 30 frames.
		g.Do(Enumerable.Repeat("click 640 600", 10).ToArray());
		Assert.Contains("Texture birdie [620.2 380.2 39.7x39.7]", g.Screen);
		Assert.True(g.Until(() => g.Screen.Contains("Texture score_card"), 7));
		Assert.Equal(1525, PlayerPrefs.GetInt("cash"));
		string card = g.Screen;
		foreach (var cell in new[] { "\"-1\" (scorecard_white) [314 252", "\"-1\" (scorecard_white) [1070 252", "\"500\" (scorecard_white) [314 360",
			"\"3\" (scorecard_white) [314 415", "\"36\" (scorecard_white) [1070 415", "\"0\" (scorecard_white) [1070 470", "Button rateUsGuiStyle on rateUsTexture" })
			Assert.Contains(cell, card);
		g.Do("wait 0.1");
		// The card's second draw differs 0.1 s later, so the card screen keeps changing after it
		// appears.
		Assert.NotEqual(card.Split('\n')[1], g.Screen.Split('\n')[1]);
		Assert.Contains("[load] par3", g.Do("click 640 300").Said());
		// Tapping the card reloads par3 with banda.hole advanced from 0 to 1.
		Assert.Equal(1, banda.hole);
		g.Do("wait 21");
		// The label at x 1040 is the hole number, one more than banda.hole, so it now reads "2".
		Assert.Contains("\"4\" (parhole_style) [935", g.Screen);
		Assert.Contains("\"2\" (parhole_style) [1040", g.Screen);

		// A full putt from 70 short of the flag, with the out-of-bounds behind the green, stays in the hole.
		using var h = new Game();
		Aiming(h).Do($"hold {shot} 4", "wait 4.5");
		// Puts the ball 70 short of the origin at rest before the putting view, so the full 4 s
		// putt below starts from there.
		Ball.transform.position = new Vector3(0, 0, -70);
		Ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
		h.Do("wait 16", club, "click 592 662", "click 536 733", $"hold {shot} 4", "wait 6");
		Assert.Equal(Vector3.zero, Ball.transform.position);
		Assert.True(h.Until(() => h.Screen.Contains("Texture score_card"), 20));
		Assert.DoesNotContain("[sound] ob_sound", h.Said());
	}

	[Fact]
	public void After_the_ninth_hole_the_round_is_over_with_menu_and_restart()
	{
		using var g = new Game();
		// Hole 8 is the ninth and last of the course.
		Aiming(g, "par3", 8);
		Sink(g);
		g.Do("wait 16", "click 640 300");
		Assert.Contains("[log] GAME OVER", g.Said());
		// Finishing the par3 course sets oakmont to 1; finishing par4 sets cypress to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("oakmont"));
		g.Do("wait 10.5");
		Assert.Contains("Texture gameover", g.Screen);
		Assert.Contains("[ads] failedAds", g.Said());
		g.Do("click 936 459");
		// Restart from the game-over screen reloads the same course at hole 0.
		Assert.Equal((0, "par3"), (banda.hole, Application.loadedLevelName));
		g.Do("wait 21");
		Assert.Contains("\"Score : 0\"", g.Screen);
		Sink(g);
		Assert.True(g.Until(() => g.Screen.Contains("Texture score_card"), 20));
		Assert.Contains("\"0\" (scorecard_white) [986 252", g.Screen);
		// One stroke (Sink) on the par-3 first hole gives 1 - 3 = -2.
		Assert.Contains("\"-2\" (scorecard_white) [1070 252", g.Screen);
		banda.hole = 8;
		g.Start("par4").Do("wait 21");
		Sink(g);
		g.Do("wait 16", "click 640 300", "wait 10", "click 936 341");
		Assert.Equal((1, "menu"), (PlayerPrefs.GetInt("cypress"), Application.loadedLevelName));
	}

	[Fact]
	public void Water_and_out_of_bounds_cost_200_are_counted_and_the_ball_is_re_dropped_where_it_was_struck()
	{
		using var g = new Game();
		// On hole 6 a 1 s swing from the tee lands in water.
		Aiming(g, "par3", 6);
		var tee = Ball.transform.position;
		g.Do($"hold {shot} 1", "wait 6");
		Assert.Contains("[sound] water_sound", g.Said());
		string look = g.Look();
		Assert.Contains("shows DROWN IN WATER", look);
		Assert.Contains("shows - 200$", look);
		// A fresh player has 0 cash, so the 200 penalty takes it to -200: cash can go negative.
		Assert.Equal(-200, PlayerPrefs.GetInt("cash"));
		g.Do("wait 2");
		Assert.Matches("playing (my_bad|bad2)", g.Look());
		g.Do("wait 9");
		// After 11 s the ball is back exactly on the tee it was struck from.
		Assert.Equal(tee, Ball.transform.position);
		Assert.Contains("RepeatButton sbtn", g.Screen);

		using var h = new Game();
		// On hole 3 this club and range, hit with a full 4 s charge, go out of bounds.
		Aiming(h, "par3", 3).Do(club, "click 122 662", "click 536 733", $"hold {shot} 4");
		Assert.True(h.Until(() => h.Look().Contains("shows OUT OF BOUNDRY"), 8));
		Assert.Contains("[sound] ob_sound", h.Said());
		Assert.Equal(-200, PlayerPrefs.GetInt("cash"));
	}

	[Fact]
	public void More_than_nine_shots_close_the_hole_and_the_card_counts_the_penalties()
	{
		using var g = new Game();
		Aiming(g, "par3", 6);
		// Each 1 s swing from this tee goes into the water, as the previous test shows, so nothing
		// is holed and the tenth shot closes the hole.
		for (int i = 0; i < 10; i++) g.Do($"hold {shot} 1", "wait 19");
		Assert.True(g.Until(() => g.Screen.Contains("Texture nice"), 5));
		Assert.True(g.Until(() => g.Screen.Contains("Texture score_card"), 7));
		Assert.Contains("\"7\" (scorecard_white) [818 252", g.Screen);
		Assert.Contains("\"10\" (scorecard_white) [818 525", g.Screen);
		Assert.Contains("\"10\" (scorecard_white) [1070 525", g.Screen);
		Assert.Contains("\"0\" (scorecard_white) [818 470", g.Screen);
	}

	[Fact]
	public void Pause_from_the_back_key_or_the_button_resumes_restarts_or_goes_to_the_menu()
	{
		using var g = new Game();
		// Reads and drops the output so far, so the next read holds only what the pause printed.
		Aiming(g, "par3", 4).Said();
		Assert.Contains("[ads] pausedAds", g.Do("key Escape").Said());
		Assert.Contains("Texture gamepause", g.Screen);
		// Resume; the 0.2 s wait lets the aiming HUD draw again.
		g.Do("click 841 472", "wait 0.2");
		Assert.Contains("RepeatButton sbtn", g.Screen);
		// The pause button at the top centre opens the same pause screen as the back key.
		g.Do("click 640 38");
		Assert.Contains("Texture gamepause", g.Screen);
		Assert.Contains("[load] par3", g.Do("click 439 472").Said());
		// Restarting from pause reloads the scene with banda.hole back from 4 to 0.
		Assert.Equal(0, banda.hole);
		g.Do("wait 21", "click 640 38", "click 639 472");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void Water_surface_scrolls_its_textures()
	{
		using var g = new Game();
		g.Start("par3").Do("wait 10");
		float t = Time.time;
		// Texture offsets move with Time.time at 0.03 and 0.1 per second; for example, t = 10
		// gives "0.30, 1.00".
		Assert.Contains($"water (150.0, 0.0, -330.0) heading 0 shows water scrolled {t * 0.03f:F2}, {t * 0.1f:F2}", g.Look());
	}

	[Fact]
	public void Hint_line_shows_while_aiming_only_with_hints_on()
	{
		using (var g = new Game())
			Assert.Contains("Texture hint_bg", Aiming(g).Screen);
		using (var g = new Game())
		{
			// Pressing the menu toggle stores hint = 1, which here means hints off; the default
			// launch draws hint_bg while aiming.
			g.Start("menu").Do("press HintOnOf");
			Assert.Equal(1, PlayerPrefs.GetInt("hint"));
			Assert.Contains("hint_off", g.Look());
			g.Do("press aaho", "wait 21");
			Assert.Contains("RepeatButton sbtn", g.Screen);
			Assert.DoesNotContain("hint", g.Screen);
		}
	}
}
