/*
 * Drives the Disclaimer and Menu scenes through Play.Run with scripted waits, presses and clicks,
 * then checks the printed transcript and the data files in the test's scratch copy of Phoenix
 * Rush_Data. Scene loads appear as "[scene] name" lines, so order is checked by position in the
 * transcript. Difficulty choices are checked by comparing GameAtts with the preset file they
 * should have copied.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void DisclaimerCountsDownFromTenThenLoadsTheMenu()
	{
		// The shows land at 0.02 s and 9.92 s, and the last wait brings the total to 10.12 s, past
		// the ten-second countdown.
		string printed = Run("Disclaimer", "wait 0.02", "show", "wait 9.9", "show", "wait 0.2");
		Assert.Contains("Build Number: 0.9", printed);
		Assert.Contains("Label: Phoenix Rush  |  All Rights Reserved", printed);
		int ten = printed.IndexOf("Build will start in: 10");
		int zero = printed.IndexOf("Build will start in: 0");
		// IndexOf gives -1 for a missing line, so ten >= 0 plus the strict chain needs all three
		// lines present and in this order.
		Assert.True(ten >= 0 && ten < zero && zero < printed.IndexOf("[scene] Menu"));
	}

	[Fact]
	public void DisclaimerStartsTheLevelOnTheSecondJumpOnly()
	{
		// A single Jump must not load the level.
		Assert.DoesNotContain("[scene] RunJumpShoot", Run("Disclaimer", "press Jump", "wait 1"));
		// GameAtts as shipped: no menu choice has written it.
		string printed = Run("Disclaimer", "press Jump", "wait 1", "press Jump", "wait 1", "show");
		Assert.Contains("[scene] RunJumpShoot", printed);
		Assert.Contains("Label: StartScreen", printed);
		Assert.DoesNotContain("[error]", printed);
	}

	[Fact]
	public void DifficultyPageCopiesTheChosenSettingsAndLoadsTheLevel()
	{
		string printed = Run("Menu", "wait 0.02", "show", "click Normal");
		// The Menu scene opens on the difficulty page, which is why later tests click "Go back" to
		// reach the main page.
		Assert.Contains("Button: Easy\nButton: Normal\nButton: Hard\nButton: Go back", printed);
		// The "Normal" button copies the file named Medium, not one named Normal.
		Assert.Equal(Data("Medium"), Data("GameAtts"));
		Assert.EndsWith("[scene] RunJumpShoot\n", printed);
	}

	[Fact]
	public void MainMenuOpensPagesStartsTheGameAndQuits()
	{
		string printed = Run("Menu", "click Go back", "wait 0.1", "show", "click WWW", "click Facebook", "click Start Game", "click Easy");
		Assert.Contains("Label: MenuBackdrop\nLabel: Phoenix Rush\nButton: Start Game\nButton: Best Scores\nButton: Quit", printed);
		// Each link click prints one "[url]" line, in click order.
		Assert.Contains("[url] http://studio.example/\n[url] http://www.facebook.com/ExampleGames\n", printed);
		Assert.Equal(Data("Easy"), Data("GameAtts"));
		Assert.EndsWith("[scene] RunJumpShoot\n", printed);
		// The trailing show prints nothing, so Quit must be the last thing that happens.
		Assert.EndsWith("[quit]\n", Run("Menu", "click Go back", "wait 0.1", "click Quit", "show"));
	}

	[Fact]
	public void BestScoresShowsTheTableAndResetAllRestoresItRankedFromOne()
	{
		string printed = Run("Menu", "click Go back", "wait 0.1", "click Best Scores", "show", "click Reset All", "wait 0.02", "show");
		// The dot does not match newlines, so each capture is one shown table; the first is before
		// Reset All and the last after it.
		string[] tables = Regex.Matches(printed, "Box: High Scores:(.*)").Select(m => m.Groups[1].Value).ToArray();
		Assert.StartsWith(" | 1.   Ada:   120 | 2.   Ben:   100", tables.First());
		Assert.EndsWith(" | 10.   Jo:   10", tables.First());
		Assert.Equal(Data("ScoreReset"), Data("Score"));
		// Skip(1) drops the empty piece before the first " | ". The reset scores are 110 - 10n, so
		// rank 1 has 100 and rank 10 has 10.
		Assert.Equal(Enumerable.Range(1, 10).Select(n => n + ".   Player:   " + (110 - 10 * n)), tables.Last().Split(" | ").Skip(1));
		// A short score file is shown with blank entries up to ten.
		File.WriteAllText(Path.Combine("Phoenix Rush_Data", "Score"), "High Score File: \nAda\n120\n");
		printed = Run("Menu", "click Go back", "wait 0.1", "click Best Scores", "show");
		Assert.Contains("Box: High Scores: | 1.   Ada:   120" + string.Concat(Enumerable.Range(2, 9).Select(n => " | " + n + ".   :   ")) + "\n", printed);
	}

	[Fact]
	public void CameraTrackingKeepsOneTrackerIntoTheLevelUnlessToggledOff()
	{
		string on = Run("Menu", "click Go back", "wait 0.1", "click Start Game", "wait 0.1", "click Hard", "wait 0.1", "objects");
		// Only the transcript after the level load is searched, and Single needs exactly one
		// tracker there.
		Assert.Single(Regex.Matches(on.Substring(on.IndexOf("[scene] RunJumpShoot")), "tag=CameraYTrack"));
		// The toggle is clicked before any difficulty, and the tag must be absent from the whole
		// transcript.
		string off = Run("Menu", "click Go back", "wait 0.1", "click Start Game", "click Vertical Camera Tracking", "wait 0.1", "objects");
		Assert.DoesNotContain("tag=CameraYTrack", off);
	}
}
