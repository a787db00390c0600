/*
 * xUnit tests drive the game through Program.Command, just as typed commands would, and compare
 * what Console prints with the expected scene listings, sounds, ads and links. Each test instance
 * redirects Console to its own StringWriter and calls Program.Start, which rebuilds the menu. Play
 * then runs commands and hands back the output gathered since its last call. Static state such as
 * PlayerPrefs, Time and the pausing flag carries over between tests, so a check that depends on it
 * compares against a value read first.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class GameTests
{
	const string Menu = "scene 1: music, menu, wheel\n";
	StringWriter output = new StringWriter();

	public GameTests()
	{
		Console.SetOut(output);
		// Start's own output, the music sound and the menu listing, stays in the buffer; the first
		// Play returns it, so tests call Play() first to discard it.
		Program.Start();
	}

	string Play(params string[] commands)
	{
		foreach (var command in commands)
			Program.Command(command);
		var text = output.ToString();
		output.GetStringBuilder().Clear();
		return text;
	}

	string Load(string mode, string track)
	{
		// Clicks through from the menu to level selection, then to mode selection, then to the
		// track, one frame for each click.
		return Play("click levelmodeselectionscene", "click LoadModelevelWith" + mode, "click load" + track);
	}

	static bool CarStopped()
	{
		return ((withingamescript)Object.FindObjectsOfType(typeof(withingamescript))[0]).car.GetComponent<Rigidbody>().isKinematic;
	}

	[Fact]
	public void StartsAtTheMenuWithMusic()
	{
		Assert.Equal("sound: music\n" + Menu, Play());
	}

	[Fact]
	public void WheelButtonClicksShowsThePanelAndTheWheelTurns()
	{
		Play();
		Assert.Equal("sound: click\nscene 1: music, menu, wheel, panelbtn\n", Play("click wheelbtn"));
		Assert.Equal(-1, ((mainmenuscript)Object.FindObjectsOfType(typeof(mainmenuscript))[0]).wheel.transform.z);
	}

	[Fact]
	public void RateMoreAndShareOpenTheirLinks()
	{
		var text = Play("click rateus", "click more", "click share");
		Assert.Contains("url: https://play.google.com/store/apps/details?id=", text);
		Assert.Contains("url: https://play.google.com/store/apps/developer?id=", text);
		Assert.Contains("share: Play This Game With Me", text);
	}

	[Theory]
	[InlineData("click quit")]
	[InlineData("key escape")]
	public void QuitShowsAnAdAndAsks(string command)
	{
		Play();
		Assert.Equal("ad: StartApp\nscene 1: music, menu, wheel, quitpanel\n", Play(command));
		Assert.Equal(Menu, Play("click no"));
		Play("click yes");
		Assert.True(Application.quitting);
	}

	[Theory]
	[InlineData("FreeRoam", "track", 4)]
	[InlineData("TimeDeath", "track", 5)]
	[InlineData("FreeRoam", "industry", 6)]
	[InlineData("TimeDeath", "industry", 7)]
	public void ModeAndTrackChooseTheLevel(string mode, string track, int level)
	{
		Assert.EndsWith("scene 2: music, levelselection\n" + Menu, Play("click levelmodeselectionscene", "key escape"));
		Assert.EndsWith("scene 3: music, modeselection\n" + Menu, Play("click levelmodeselectionscene", "click LoadModelevelWith" + mode, "key escape"));
		Assert.Contains("scene " + level + ": music, level, ", Load(mode, track));
	}

	[Fact]
	public void MusicLastsAndIsNotRestarted()
	{
		Play();
		Assert.Equal("scene 2: music, levelselection\n" + Menu, Play("click levelmodeselectionscene", "key escape"));
		// Returning to scene 1 builds another music object, yet only one soundstart remains
		// active.
		Assert.Single(Object.FindObjectsOfType(typeof(soundstart)));
	}

	[Fact]
	public void TimedLevelCountsDownStandsStillWhilePausedAndIsLost()
	{
		Load("TimeDeath", "track");
		Play("click pauseme");
		// While paused, the timer stays at 20 across 64 frames.
		Assert.Contains("checkpoints 0, timer 20,", Play("wait 2"));
		Assert.Contains("timer 19,", Play("click resume", "wait 1"));
		var lost = Play("wait 20");
		// Splitting gives two parts only when the ad line appears exactly once.
		Assert.Equal(2, lost.Split("ad: interstitial").Length);
		Assert.Contains("losepanel, mainpanel, checkpoints 0, timer 0,", lost);
		Assert.True(CarStopped());
		Assert.DoesNotContain("winpanel", Play("drive", "wait 1"));
	}

	[Fact]
	public void CheckpointsAddTimeAndPointsAndThreeWin()
	{
		Load("TimeDeath", "industry");
		// PlayerPrefs keeps points from earlier tests in the same run, so the check is made
		// against this starting value.
		var points = PlayerPrefs.GetInt("points");
		// One checkpoint adds 5 seconds, from 20 to 25, and its object leaves the listing, so two
		// remain.
		Assert.EndsWith("checkpoints 1, timer 25, car, checkpoint, checkpoint\n", Play("drive"));
		Assert.Equal(points + 1, PlayerPrefs.GetInt("points"));
		var won = Play("drive", "drive", "wait 40");
		Assert.Equal(2, won.Split("ad: Heyzap").Length);
		Assert.EndsWith("mainpanel, winpanel, checkpoints 3, timer 35, car\n", won);
		Assert.True(CarStopped());
		// Restart rebuilds the level with all three checkpoints and a car that is no longer
		// stopped; one second later the timer reads 19.
		Assert.EndsWith("checkpoints 0, timer 19, car, checkpoint, checkpoint, checkpoint\n", Play("click restrartlevel", "wait 1"));
		Assert.False(CarStopped());
	}

	[Theory]
	[InlineData("FreeRoam", "scene 4: music, level, ")]
	[InlineData("TimeDeath", "scene 5: music, level, ")]
	public void PauseResumeRestartAndHome(string mode, string level)
	{
		Load(mode, "track");
		Assert.StartsWith("ad: Unity Ads\n" + level + "mainpanel, pausepanel, ", Play("click pauseme"));
		Assert.True(RCC_UIController.pausing);
		Assert.DoesNotContain("panel", Play("click resume"));
		Assert.False(RCC_UIController.pausing);
		Play("click pauseme");
		Assert.StartsWith(level, Play("click restrartlevel"));
		Assert.False(RCC_UIController.pausing);
		Assert.Equal(Menu, Play("click home"));
		Load(mode, "track");
		Assert.Equal(Menu, Play("key escape"));
	}
}
