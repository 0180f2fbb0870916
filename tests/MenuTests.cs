/*
 * Scripts presses, clicks, keys and typing on the menu scene through the Game harness, covering
 * the title, help page, quit box and setup screens. Results are read from the screen dump, the
 * Said log of music, sound, ads, load and open events, PlayerPrefs, and static fields on
 * controller and banda. Setup is the shared entry for setup-screen tests: it presses Play, types a
 * valid name and clicks Next at (1160, 40). Clicks are screen coordinates, so these tests follow
 * the menu layout.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	// The setup screen, reached as a player does: name entry, then Next.
	static Game Setup(Game g) => g.Start("menu").Do("press Play", "type Alex", "click 1160 40");

	[Fact]
	public void Title_shows_the_saved_settings_and_restores_the_saved_choices()
	{
		using (var g = new Game())
		{
			Assert.Contains("[music] bg_music (loop)", g.Start("menu").Said());
			string look = g.Look();
			Assert.Contains("music_on", look);
			Assert.Contains("sound_on", look);
			Assert.Contains("hint_on", look);
			Assert.Contains("Texture title", look);
		}
		using (var g = new Game())
		{
			// These flags are stored inverted: 1 means off, as the music and sound tests confirm.
			// Set before Start, they must already be read when the title opens.
			foreach (var key in new[] { "music", "sound", "hint", "banda" }) PlayerPrefs.SetInt(key, 1);
			PlayerPrefs.SetInt("c", 5);
			PlayerPrefs.SetInt("w", 2);
			PlayerPrefs.SetInt("stik", 2);
			PlayerPrefs.SetString("name", "Zoe");
			PlayerPrefs.SetString("course", "par5");
			Assert.DoesNotContain("[music]", g.Start("menu").Said());
			string look = g.Look();
			Assert.Contains("music_off", look);
			Assert.Contains("sound_off", look);
			Assert.Contains("hint_off", look);
			// The weather pair c=5 and w=2 maps to weather_num 1, the same pair the weather test
			// saves.
			Assert.Equal((1, 1, 2, "Zoe"), (controller.banda_set, banda.weather_num, banda.danda_set, controller.naam));
			// No typing is needed here because the saved name is reused. Two Next clicks reach
			// loading, and the saved course is what loads.
			g.Do("press Play", "click 1160 40", "click 1160 40");
			Assert.Contains("[load] par5", g.Do("wait 1.1").Said());
		}
	}

	[Fact]
	public void Music_button_stops_and_restarts_the_music()
	{
		using var g = new Game();
		// The bare Said call clears the startup events, so the next Said holds only what the press
		// caused.
		g.Start("menu").Said();
		Assert.Contains("[music] stop", g.Do("press MusicOnOf").Said());
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.Contains("music_off", g.Look());
		Assert.Contains("[music] bg_music (loop)", g.Do("press MusicOnOf").Said());
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
	}

	[Fact]
	public void Clicks_sound_only_while_sound_is_on()
	{
		using var g = new Game();
		// After one press the sound flag is 1 (off), so MoreGames must make no click sound.
		g.Start("menu").Do("press SoundOnOf").Said();
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.DoesNotContain("[sound]", g.Do("press MoreGames").Said());
		g.Do("press SoundOnOf");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Contains("[sound] click_sound", g.Do("press MoreGames").Said());
	}

	[Fact]
	public void Help_page_scrolls_within_its_bounds_and_the_back_key_closes_it()
	{
		using var g = new Game();
		// A short upward drag must scroll help_bg to a negative y.
		g.Start("menu").Do("press HelpButton", "drag 640 300 640 200 0.2");
		Assert.Matches(@"Texture help_bg \[0 -\d+", g.Screen);
		// Long drags clamp the page. -2123 is the 2923 texture height less 800, and the top limit
		// is 0.
		g.Do("drag 640 700 640 100 2");
		Assert.Contains("Texture help_bg [0 -2123 1280x2923]", g.Screen);
		g.Do("drag 640 100 640 700 2");
		Assert.Contains("Texture help_bg [0 0 1280x2923]", g.Screen);
		g.Do("key Escape");
		Assert.Contains("Texture title", g.Screen);
	}

	[Fact]
	public void Back_key_on_the_title_opens_the_quit_box_where_no_closes_and_yes_quits()
	{
		using var g = new Game();
		g.Start("menu").Said();
		// Escape on the title logs an ad event and opens the quit box. (749, 472) is the button
		// that returns to the title, and (531, 472) quits.
		Assert.Contains("[ads] applovinAd", g.Do("key Escape").Said());
		Assert.Contains("Texture quit_bg", g.Screen);
		g.Do("click 749 472");
		Assert.Contains("Texture title", g.Screen);
		Assert.False(g.Host.Quit);
		g.Do("key Escape", "click 531 472");
		Assert.Contains("[quit]", g.Said());
		Assert.True(g.Host.Quit);
	}

	[Fact]
	public void Links_open_the_store_pages()
	{
		using var g = new Game();
		g.Start("menu").Do("press MoreGames", "press MGames", "press RateUs");
		var said = g.Said();
		// Splitting on the link and subtracting one counts its occurrences: MoreGames and MGames
		// each open the developer page, and RateUs opens a details page.
		Assert.Equal(2, said.Split("[open] https://play.google.com/store/apps/developer").Length - 1);
		Assert.Contains("[open] https://play.google.com/store/apps/details", said);
	}

	[Fact]
	public void Name_needs_three_characters_and_is_cut_to_nine()
	{
		using var g = new Game();
		g.Start("menu").Do("press Play", "type Al");
		Assert.Contains("TextField \"Al\"", g.Screen);
		Assert.DoesNotContain("Button next", g.Screen);
		// Backspace leaves "A", so typing "lan" makes "Alan", which is long enough to show Next.
		g.Do("key Backspace", "type lan");
		Assert.Contains("Button next", g.Screen);
		// "Alanchristopher" is cut to its first nine characters, "Alanchris". Confirming the name
		// also sets first_play to 1.
		g.Do("type christopher", "click 1160 40");
		Assert.Equal("Alanchris", PlayerPrefs.GetString("name"));
		Assert.Equal(1, PlayerPrefs.GetInt("first_play"));
		Assert.Contains("Button sel_character", g.Screen);
	}

	[Fact]
	public void Character_pick_is_saved_and_ticked()
	{
		using var g = Setup(new Game());
		// The tick starts over the first character. Picking the one at (840, 455) saves banda 1
		// and moves the tick to x 890.
		Assert.Contains("Texture tick [290 130", g.Screen);
		g.Do("click 840 455");
		Assert.Equal(1, PlayerPrefs.GetInt("banda"));
		Assert.Equal(1, controller.banda_set);
		Assert.Contains("Texture tick [890 130", g.Screen);
	}

	[Fact]
	public void Outfit_colours_set_the_chosen_characters_materials()
	{
		using var g = Setup(new Game());
		// After the outfit tab and two colour clicks, the character at x -15 must show the picked
		// topi and juti materials, with no banda_topi entry.
		g.Do("click 413 750", "click 665 193", "click 1065 603");
		string look = g.Look();
		Assert.Contains("topi (-15.0, 0.0, 0.0) heading 0 shows topi_kaali", look);
		Assert.Contains("juti (-15.0, 0.0, 0.0) heading 0 shows zanani_juti_peeli", look);
		Assert.DoesNotContain("banda_topi", look);
	}

	[Fact]
	public void Courses_beyond_the_first_stay_locked_until_bought()
	{
		using var g = Setup(new Game());
		// The second course's unlock label shows. Selecting it with no cash changes neither
		// oakmont nor the course, which reads as its par3 default.
		g.Do("click 671 750", "click 1100 400");
		Assert.Contains("Label \"Click to UNLOCK this Golf Course\"", g.Screen);
		g.Do("click 640 400");
		Assert.Equal((0, "par3"), (PlayerPrefs.GetInt("oakmont"), PlayerPrefs.GetString("course", "par3")));
		PlayerPrefs.SetInt("cash", 30000);
		// With 30000, unlocking costs 25000, leaving 5000, and selects par4.
		g.Do("click 640 400");
		Assert.Equal((1, 5000, "par4"), (PlayerPrefs.GetInt("oakmont"), PlayerPrefs.GetInt("cash"), PlayerPrefs.GetString("course")));
		Assert.Contains("Texture selected_text", g.Screen);
		// The next course stays locked because 5000 is not enough. Two left clicks return to the
		// first course, which selects freely.
		g.Do("click 1100 400", "click 640 400");
		Assert.Equal((0, 5000), (PlayerPrefs.GetInt("cypress"), PlayerPrefs.GetInt("cash")));
		g.Do("click 166 400", "click 166 400", "click 640 400");
		Assert.Equal("par3", PlayerPrefs.GetString("course"));
	}

	[Fact]
	public void Weather_is_saved_as_its_pair_and_ticked()
	{
		using var g = Setup(new Game());
		g.Do("click 930 750");
		// The weather screen shows no tick until a choice is made.
		Assert.DoesNotContain("Texture tick", g.Screen);
		g.Do("click 936 400");
		Assert.Equal((5, 2, 1), (PlayerPrefs.GetInt("c"), PlayerPrefs.GetInt("w"), banda.weather_num));
		Assert.Contains("Texture tick [770 200", g.Screen);
		g.Do("click 344 400");
		Assert.Equal((3, 1, 2), (PlayerPrefs.GetInt("c"), PlayerPrefs.GetInt("w"), banda.weather_num));
	}

	[Fact]
	public void Club_sets_cost_cash_and_nothing_changes_without_it()
	{
		using var g = Setup(new Game());
		// With no cash the next club set stays unbought and danda_set stays 0, while its 25000$
		// price shows.
		g.Do("click 1170 750", "click 1100 400", "click 640 400");
		Assert.Equal((0, 0), (PlayerPrefs.GetInt("soti2"), banda.danda_set));
		Assert.Contains("Label \"25000$\"", g.Screen);
		PlayerPrefs.SetInt("cash", 49999);
		// 49999 is not enough for soti3, and the cash is untouched.
		g.Do("click 1100 400", "click 640 400");
		Assert.Equal((0, 49999), (PlayerPrefs.GetInt("soti3"), PlayerPrefs.GetInt("cash")));
		// Stepping back to soti2 buys it, so 49999 - 25000 = 24999, and it becomes the chosen set.
		g.Do("click 166 400", "click 640 400");
		Assert.Equal((1, 24999, 1, 1), (PlayerPrefs.GetInt("soti2"), PlayerPrefs.GetInt("cash"), PlayerPrefs.GetInt("stik"), banda.danda_set));
		// The first set needs no purchase and resets stik and danda_set to 0.
		g.Do("click 166 400", "click 640 400");
		Assert.Equal((0, 0), (PlayerPrefs.GetInt("stik"), banda.danda_set));
	}

	[Fact]
	public void Setup_moves_between_screens_and_starts_the_chosen_course()
	{
		using var g = Setup(new Game());
		// Each Escape steps back one screen, and the typed name survives the step back.
		g.Do("key Escape");
		Assert.Contains("TextField \"Alex\"", g.Screen);
		g.Do("key Escape");
		Assert.Contains("Texture title", g.Screen);
		g.Do("press Play", "click 1160 40", "click 1160 40");
		// The loading texture shows first, and par3 loads about a second later, saving hop as 2.
		Assert.Contains("Texture loding", g.Screen);
		Assert.Contains("[load] par3", g.Do("wait 1").Said());
		Assert.Equal("par3", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("hop"));

		g.Start("menu").Do("press aaho");
		Assert.Equal("par3", Application.loadedLevelName);
	}

	[Fact]
	public void Banner_hides_while_the_characters_show()
	{
		using var g = new Game();
		g.Start("menu").Do("press Play", "type Alex");
		// Pressing Play logs an analytics event.
		Assert.Contains("[analytics] telterel_button play", g.Said());
		// The banner hides while the characters screen is up and returns on the course tab. It
		// hides again on the characters tab at (141, 750) and returns when Escape leaves setup.
		Assert.Contains("[ads] HideBanner", g.Do("click 1160 40", "wait 0.1").Said());
		Assert.Contains("characters", g.Look());
		Assert.Contains("[ads] ShowBanner", g.Do("click 671 750", "wait 0.1").Said());
		Assert.DoesNotContain("characters", g.Look());
		Assert.Contains("[ads] HideBanner", g.Do("click 141 750", "wait 0.1").Said());
		Assert.Contains("[ads] ShowBanner", g.Do("key Escape", "wait 0.1").Said());
		Assert.DoesNotContain("characters", g.Look());
	}
}
