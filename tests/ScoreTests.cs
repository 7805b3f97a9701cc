/*
 * Plays RunJumpShoot with GameAtts rewritten through Play.Settings so the run ends quickly in
 * barriers, then checks the high-score entry, the Score file and the easter egg. It also checks
 * how Level_Gen and Player_Fly read the settings. The score depends on play, so it is parsed from
 * the transcript, and the expected table is rebuilt from it.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ScoreTests : Play
{
	// A still, wide gap with a barrier in every column: the weapon clears the way for a while,
	// then the bird flies into the barriers and is gone.
	static readonly (int, float)[] barriers = { (1, 60f), (3, 40f), (4, 0.001f), (5, 1f), (6, 0f), (7, 0f), (8, 10f), (9, 10f), (10, 0f), (11, 0f), (12, 0f), (13, 0f), (14, 0f), (26, 0f) };

	/// <summary>
	/// Jump starts the run, Fire1 is held for two seconds, and the final wait lets the bird reach
	/// the barriers.
	/// </summary>
	static readonly string[] flight = { "press Jump", "wait 1.5", "hold Fire1", "wait 2", "release Fire1", "wait 6" };

	/// <summary>
	/// Matches the starting Score file that the Best Scores test also expects to see.
	/// </summary>
	static readonly (string name, int score)[] table = { ("Ada", 120), ("Ben", 100), ("Cleo", 80), ("Dev", 60), ("Eve", 50), ("Finn", 40), ("Gus", 30), ("Hal", 20), ("Ivy", 15), ("Jo", 10) };

	[Fact]
	public void ANewHighScoreIsNamedRankedAndWrittenAndPinkiePieBringsTheEasterEgg()
	{
		Settings(ScoreTests.barriers);
		// The first typed name is cut to fifteen characters, and the second type replaces it with
		// the name that gets saved.
		string printed = Run("RunJumpShoot", ScoreTests.flight.Concat(new[] { "type Pinkie Pie the Second", "show", "type Pinkie Pie", "click Done", "wait 0.3", "show" }).ToArray());
		int score = int.Parse(Regex.Match(printed, @"You got a new High Score  \| (\d+) \|").Groups[1].Value);
		Assert.Contains("TextField: Pinkie Pie the \n", printed);
		// Older entries that tie the new score stay ahead of it. For example, a score of 55 goes
		// after Dev 60, and Jo drops off the tenth place.
		var ranked = ScoreTests.table.Where(e => e.score >= score).Append((name: "Pinkie Pie", score)).Concat(ScoreTests.table.Where(e => e.score < score)).Take(10).ToArray();
		string shown = "Box: High Scores:" + string.Concat(ranked.Select((e, i) => " | " + (i + 1) + ".   " + e.name + ":   " + e.score)) + "\n";
		Assert.Contains(shown + "Button: Menu\nButton: Restart\nButton: Quit\n", printed);
		// The file is written with CRLF after the header and after every name and score.
		Assert.Equal("High Score File: \r\n" + string.Concat(ranked.Select(e => e.name + "\r\n" + e.score + "\r\n")), Data("Score"));
		Renderer egg = GameObject.FindWithTag("EasterEgg").GetComponent<Renderer>();
		// The frame follows Time.time: at 1.23 s, 12.3 % 4 = 0.3, giving Santa0.
		Assert.Equal("Santa" + (int)(Time.time * 10f % 4f), egg.material.mainTexture.name);
		Assert.Contains(shown, Run("Menu", "click Go back", "wait 0.1", "click Best Scores", "show"));
		// A short score file gets empty entries scored 0 up to ten, and the new score takes one.
		File.WriteAllText(Path.Combine("Phoenix Rush_Data", "Score"), "High Score File: \nAda\n9999\n");
		printed = Run("RunJumpShoot", ScoreTests.flight.Concat(new[] { "show", "type Zed", "click Done", "wait 0.1" }).ToArray());
		score = int.Parse(Regex.Match(printed, @"You got a new High Score  \| (\d+) \|").Groups[1].Value);
		// Each padded entry is an empty name line followed by 0.
		Assert.Equal("High Score File: \r\nAda\r\n9999\r\nZed\r\n" + score + "\r\n" + string.Concat(Enumerable.Repeat("\r\n0\r\n", 8)), Data("Score"));
	}

	[Fact]
	public void AnEmptyNameIsNotWritten()
	{
		Settings(ScoreTests.barriers);
		string before = Data("Score");
		string printed = Run("RunJumpShoot", ScoreTests.flight.Concat(new[] { "show", "click Done", "wait 0.1", "show" }).ToArray());
		Assert.Contains("Button: Done", printed);
		Assert.Contains("Button: Menu\nButton: Restart\nButton: Quit\n", printed);
		// With no name typed, Done leaves the file byte for byte as it was.
		Assert.Equal(before, Data("Score"));
		Assert.Null(GameObject.FindWithTag("EasterEgg"));
	}

	[Fact]
	public void EachScriptReadsTheSettingsFileItsOwnWay()
	{
		// Clicking Hard copies the Hard preset into GameAtts before the level loads.
		Run("Menu", "click Hard", "wait 0.1");
		Level_Gen level = GameObject.FindWithTag("MapGen").GetComponent<Level_Gen>();
		Assert.Equal(new[] { 10f, 30f, 0f, 6f, 3f, 0.04f, 0.05f, 0.05f, 0.04f }, new[] { level.Y_DimensionOfBlock, level.HighBound, level.LowBound, level.MinSpacing, level.MaxSeperation, level.HazardBarrierProb, level.HazardUpDownProb, level.HazardFollowProb, level.HazardHalfBarrierProb });
		Player_Fly fly = GameObject.FindWithTag("Player").GetComponent<Player_Fly>();
		Assert.Equal(new[] { 14f, 35f, 0.7f, 3.5f, 3.5f, 0.15f, 10f }, new[] { fly.CurSpeed, fly.MaxSpeed, fly.Acceleration, fly.BaseFallSpeed, fly.BaseRiseSpeed, fly.RiseFallDamp, fly.RiseFallMax });
		// With no file, then with Hard's first 20 values, the level keeps its inspector values and runs.
		string[] hard = Data("Hard").Split('\n');
		// On the first pass there is no GameAtts file; the write at the end of the loop sets up
		// the second pass.
		File.Delete(Path.Combine("Phoenix Rush_Data", "GameAtts"));
		foreach (string file in new[] { "none", "20 values" })
		{
			string printed = Run("RunJumpShoot", "wait 1", "show");
			Assert.DoesNotContain("[error]", printed);
			// 7 is the inspector value, unlike Hard's 6, so neither pass took MinSpacing from the
			// file.
			Assert.Equal(7f, GameObject.FindWithTag("MapGen").GetComponent<Level_Gen>().MinSpacing);
			Assert.Contains(Host.objects, o => o.name == "MapBlock(Clone)");
			Assert.Contains("Label: Feather\n", printed);
			// Under Settings' 2 * index + 1 layout, 41 lines hold values 0 to 19.
			File.WriteAllLines(Path.Combine("Phoenix Rush_Data", "GameAtts"), hard.Take(41));
		}
	}
}
