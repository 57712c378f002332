/*
 * Drives Program through typed lines and checks the status line printed after the last of them.
 * Play reloads the menu first, but static state carries over between calls and tests:
 * Application.hasQuit, stored PlayerPrefs values and the ad counters. That is why the ad checks
 * compare against counts read at the start of each test.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class JobsTest {
	static string Play (params string[] lines) {
		Program.Load ("StartMenu");
		string seen = null;
		foreach (var line in lines) seen = Program.Frame (line);
		return seen;
	}

	[Fact]
	public void Menu () {
		Assert.Equal ("win score 3, stored 3", Play ("score 3"));
		// After the game and escape, the menu is expected to show and store 5 again, not the
		// earlier 3.
		Assert.Equal ("win score 5, stored 5", Play ("score 3", "play", "esc"));
		Play ("esc");
		Assert.True (Application.hasQuit);
	}

	[Fact]
	public void PlayServesAndGoalsScore () {
		Assert.StartsWith ("SCORE 0 | SCORE 0 | paddles 0 0 | ball 0.3 4.5 |", Play ("play"));
		var ball = MonoBehaviour.lastInstantiated;
		// goal1 adds to the second score, and the next serve heads down at -4.5 instead of 4.5.
		Assert.StartsWith ("SCORE 0 | SCORE 1 | paddles 0 0 | ball 0.3 -4.5 |", Program.Frame ("goal1"));
		Assert.True (ball.removed);
		Assert.StartsWith ("SCORE 1 | SCORE 1", Program.Frame ("goal2"));
	}

	[Fact]
	public void TouchesSteer () {
		// A touch at y 1 turns only the first paddle to -60, y -1 only the second to 60, and y 0
		// neither.
		Assert.Contains ("paddles -60 0", Play ("play", "touch 2 1"));
		Assert.Contains ("paddles 0 60", Play ("play", "touch 2 -1"));
		Assert.Contains ("paddles 0 0", Play ("play", "touch 2 0"));
	}

	[Fact]
	public void WinEndsGame () {
		int shown = InterstitialAd.shown;
		Assert.Contains ("removed | win 1 | buttons True", Play ("score 1", "play", "goal2"));
		Assert.Equal (shown + 1, InterstitialAd.shown);
	}

	[Fact]
	public void RestartAndHome () {
		int shown = InterstitialAd.shown, live = InterstitialAd.live;
		Assert.StartsWith ("SCORE 0 | SCORE 0 | paddles 0 0 | ball 0.3 -4.5 | win 0 | buttons False",
			Play ("score 1", "play", "goal1", "restart"));
		// Only a newly requested ad can show at the next win.
		Program.Frame ("goal1");
		Assert.Equal (shown + 2, InterstitialAd.shown);
		Assert.Equal ("win score 5, stored 5", Play ("score 1", "play", "goal1", "home"));
		// Only the first game's last ad is left undestroyed.
		Assert.Equal (live + 1, InterstitialAd.live);
	}
}
