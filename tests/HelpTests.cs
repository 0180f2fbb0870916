/*
 * Drives the help scene through the Game harness and checks the tutorial by reading the screen
 * dump and live Unity objects. The first test follows the timed tap-then-swipe hint into the
 * golfer's shot. It checks that the ball launches once and comes to rest. The second test checks
 * that the hand hint restarts its sequence after being switched off and on.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HelpTests
{
	[Fact]
	public void Tutorial_shows_tap_then_swipe_and_the_golfer_strikes_the_ball_once()
	{
		using var g = new Game();
		g.Start("help").Do("wait 3.5");
		Assert.Contains("Label \"HOW TO PLAY...\"", g.Screen);
		Assert.Contains("KEEP TAP ANYWHERE", g.Screen);
		Assert.Contains("Texture haath [750 550", g.Screen);
		g.Do("wait 1");
		Assert.Contains("SWIPE UP TO", g.Screen);
		Assert.Contains("Texture haath2 [750 550", g.Screen);
		Assert.Contains("Texture pbpb [1250 592 57x-", g.Screen);
		g.Do("wait 2.5");
		// The pattern accepts any y from 200 to 499, so the hand must have left 550 without the
		// test fixing its exact speed.
		Assert.Matches(@"Texture haath2 \[750 (2|3|4)\d\d", g.Screen);
		var ball = GameObject.Find("ball").GetComponent<Rigidbody>();
		Assert.True(g.Until(() => g.Look().Contains("playing shot"), 2));
		Assert.DoesNotContain("SWIPE UP TO", g.Screen);
		// The ball is still at rest when "playing shot" appears, so the strike follows the message
		// within the next 1.3 seconds rather than with it.
		Assert.Equal(Vector3.zero, ball.velocity);
		Assert.True(g.Until(() => ball.velocity != Vector3.zero, 1.3f));
		Assert.True(ball.velocity.y > 40);
		Assert.True(g.Until(() => ball.velocity == Vector3.zero, 20));
		var rest = ball.transform.position;
		// Waiting three more seconds and comparing positions shows the golfer does not strike a
		// second time.
		g.Do("wait 3");
		Assert.Equal(rest, ball.transform.position);

		// Taps move the hints on no faster than time: 7.2 s of them leave the hand still coming down.
		using var h = new Game();
		h.Start("help").Do(Enumerable.Repeat("click 640 400", 120).ToArray());
		Assert.Contains("Texture haath2 [750 2", h.Screen);
	}

	[Fact]
	public void Hand_hint_replays_its_sequence_each_time_it_is_shown()
	{
		using var g = new Game();
		g.Start("help");
		var hand = GameObject.Find("hand");
		var text = hand.transform.GetChild(0).gameObject;
		for (int shown = 0; shown < 2; shown++)
		{
			// Each pass must begin from the hidden text and a local y of -2.5, which is what
			// proves the sequence replays.
			Assert.False(text.activeSelf);
			Assert.Equal(-2.5f, hand.transform.localPosition.y);
			g.Do("wait 2.1");
			Assert.Equal(("hand_pressed", "text1"), (hand.GetComponent<SpriteRenderer>().sprite.name, text.GetComponent<SpriteRenderer>().sprite.name));
			g.Do("wait 3.6");
			Assert.Equal(("hand_normal", "text2"), (hand.GetComponent<SpriteRenderer>().sprite.name, text.GetComponent<SpriteRenderer>().sprite.name));
			Assert.True(hand.transform.localPosition.y >= 2.5f);
			// Switching the hand off for a second and back on is what triggers the replay on the
			// second pass.
			hand.SetActive(false);
			g.Do("wait 1");
			hand.SetActive(true);
		}
	}
}
