/*
 * Checks the generated level of the RunJumpShoot scene. Each test picks game settings through
 * Settings as pairs of a number and a value, plays input through Run, then inspects the printed
 * log, the clones in Host.objects and fields of the level generator, bird and weapon. The shared
 * arrays fix the gap and speed so that positions can be predicted. Extra pairs passed after an
 * array change single settings for that one test.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	// A wide gap (10 to 50) that the bird crosses straight at y 30 and 10 units a second, no hazards.
	static readonly (int, float)[] straight = { (1, 60f), (3, 40f), (5, 0f), (6, 0f), (7, 0f), (8, 10f), (9, 10f), (10, 0f), (11, 0f), (12, 0f), (13, 0f), (14, 0f), (22, 0f), (23, 0f), (24, 0f), (25, 0f), (26, 0f) };

	// The same gap held still, its robots standing at the bird's height from 26 units in.
	static readonly (int, float)[] pinned = LevelTests.straight.Concat(new[] { (4, 0.001f), (15, 0f) }).ToArray();

	// Easy's narrow gap, the bird held at y 15 with no hazards.
	static readonly (int, float)[] level = { (5, 0f), (6, 0f), (7, 0f), (9, 10f), (10, 0f), (11, 0f), (12, 0f), (13, 0f), (14, 0f), (26, 0f) };

	// Easy's bounds with a fixed gap from 5 to 25 and no hazards.
	static readonly (int, float)[] wide = { (3, 20f), (5, 0f), (6, 0f), (7, 0f), (26, 0f) };

	/// <summary>
	/// Only clones count, so an object whose name lacks the "(Clone)" suffix is never matched.
	/// </summary>
	static GameObject[] Named(string name) => Host.objects.Where(o => o.name == name + "(Clone)").ToArray();

	[Fact]
	public void TheBirdRunsUntilJumpThenCountsDownFallsRisesAndSpeedsUp()
	{
		Settings(LevelTests.wide);
		// The five objects listings give y[0] to y[4]: after 1 s before Jump, then at 4.1, 4.6,
		// 5.1 and 5.6 s of waiting, the last two while Jump is held.
		string printed = Run("RunJumpShoot", "wait 1", "show", "objects", "press Jump", "wait 1", "show", "wait 1.7", "show", "wait 0.4", "objects", "wait 0.5", "objects", "hold Jump", "wait 0.5", "objects", "wait 0.5", "objects", "show");
		Assert.Contains("Label: HUDBackdrop\nLabel: StartScreen\n" + string.Concat(Enumerable.Repeat("Label: Feather\n", 5)) + "Label: 0\nLabel: Ammo10\n", printed);
		float[] y = Regex.Matches(printed, @"^Bird\(Clone\) tag=Player at \([-\d.]+, ([-\d.]+)", RegexOptions.Multiline).Select(m => float.Parse(m.Groups[1].Value)).ToArray();
		Assert.Equal(15f, y[0]);
		Assert.True(printed.IndexOf("Box: 2\n") < printed.IndexOf("Box: GO\n"));
		// The bird falls from y[1] to y[2], then rises with Jump held, and rises faster in the
		// second half second than in the first.
		Assert.True(y[2] < y[1] && y[4] - y[3] > y[3] - y[2] && y[3] > y[2]);
		Player_Fly fly = GameObject.FindWithTag("Player").GetComponent<Player_Fly>();
		Assert.True(fly.CurSpeed > 10.5f && fly.CurSpeed < 25f);
		// The last show, the text from the final Feather label on, has no backdrop and prints the
		// bird's TotalDistance as a label.
		string last = printed.Substring(printed.LastIndexOf("Label: Feather"));
		Assert.DoesNotContain("Backdrop", last);
		Assert.Contains("Label: " + fly.TotalDistance + "\n", last);
		Assert.Contains("Pickup tag", printed);
		Assert.DoesNotContain(Host.objects, o => o.name == "Pickup");
	}

	[Fact]
	public void TheLevelIsBuiltInColumnsAheadCentredUntilTheCountdownThenWithinReach()
	{
		Settings(LevelTests.straight);
		Run("RunJumpShoot", "press Jump", "wait 8");
		GameObject bird = GameObject.FindWithTag("Player");
		Assert.Equal(30f, bird.transform.position.y);
		Assert.Equal(new[] { 0f, 60f, 135f }, Named("BackgroundSection").Select(o => o.transform.position.x).Distinct());
		var columns = Named("MapBlock").GroupBy(o => o.transform.position.x).OrderBy(g => g.Key).Select(g => g.Select(o => o.transform.position.y).OrderByDescending(v => v).ToArray()).ToArray();
		// There must be at least bird x + 29 columns, each of exactly two blocks, upper first
		// after the descending sort.
		Assert.True(columns.Length >= bird.transform.position.x + 29f && columns.All(c => c.Length == 2));
		// The first column keeps the centred gap, blocks at 55 and 5, and 55 − 5 − 10 = 40 is the
		// width the loop below requires of every column.
		Assert.Equal(new[] { 55f, 5f }, columns[0]);
		Assert.Contains(columns, c => c[0] != 55f);
		for (int i = 1; i < columns.Length; i++)
		{
			// Each block moves at most 2 from one column to the next, with a little slack for
			// float error.
			Assert.True(Math.Abs(columns[i][0] - columns[i - 1][0]) <= 2.0001f && Math.Abs(columns[i][1] - columns[i - 1][1]) <= 2.0001f);
			Assert.True(columns[i][0] - columns[i][1] - 10f >= 39.999f);
		}
	}

	[Fact]
	public void BoundsThatCannotHoldABlockAndTheGapRemoveTheGenerator()
	{
		Settings((1, 5f));
		// The generator prints its complaint and is removed, so no object tagged MapGen is left.
		Assert.Contains("invalid values\n", Run("RunJumpShoot", "wait 0.1"));
		Assert.Null(GameObject.FindWithTag("MapGen"));
	}

	[Fact]
	public void OneHazardAColumnAndRobotsOnlyOnEvenColumns()
	{
		Settings(LevelTests.straight, (6, 1f), (7, 1f));
		Run("RunJumpShoot", "press Jump", "wait 5");
		Assert.Empty(Named("HazardFollow"));
		// x % 2 == 0 holds only for robots standing at whole, even x.
		Assert.True(Named("HazardUpDown").Length > 10 && Named("HazardUpDown").All(o => o.transform.position.x % 2 == 0));
	}

	[Fact]
	public void DifficultyStepsOnceForEachMultipleOfTheDistance()
	{
		Settings(LevelTests.straight, (19, 10f));
		Run("RunJumpShoot", "press Jump", "wait 7.5");
		Level_Gen level = GameObject.FindWithTag("MapGen").GetComponent<Level_Gen>();
		Assert.True(level.TotalPlayerDistance > 40);
		// Both expected values are linear in TotalPlayerDistance / 10; at a quotient of 4 they are
		// 40 − 1 = 39 and 2 + 0.4 = 2.4.
		Assert.Equal(40f - 0.25f * (level.TotalPlayerDistance / 10), level.MinSpacing);
		Assert.Equal(2f + 0.1f * (level.TotalPlayerDistance / 10), level.MaxSeperation, 4);
	}

	[Fact]
	public void LeftToFallTheBirdRestsOnTheLowerWallLosingAFeatherEachHalfSecondUntilTheGameIsOver()
	{
		// Scoring nothing, so that the game ends on the table.
		Settings(LevelTests.wide, (27, 0f));
		string printed = Run("RunJumpShoot", "press Jump", "wait 4.8", "show", "objects", "wait 0.6", "show", "objects", "wait 0.6", "show", "objects", "wait 1", "show", "click Restart", "press Jump", "wait 8", "click Menu");
		// Each run of Feather labels is one show, so shows 0.6 s apart print 4, 3 and 2 feathers,
		// and the last show prints none.
		Assert.Equal(new[] { 4, 3, 2 }, Regex.Matches(printed, "(Label: Feather\n)+").Select(m => m.Groups[1].Captures.Count));
		// Above the wall's top at 5, less the fall of the frame printed.
		Assert.All(Regex.Matches(printed, @"^Bird\(Clone\) tag=Player at \([-\d.]+, ([-\d.]+)", RegexOptions.Multiline), m => Assert.InRange(float.Parse(m.Groups[1].Value), 5.3f, 5.5f));
		// Five PlayerHit sounds play before the box whose text starts "Box: High".
		Assert.Equal(5, Count(printed.Substring(0, printed.IndexOf("Box: High")), "[audio] PlayerHit volume 1 pitch 1"));
		Assert.Contains("Box: It's over, but you made it this far: 0\nButton: Menu\nButton: Restart\nButton: Quit\n", printed);
		// Restart loads RunJumpShoot again, and Menu then loads the Menu scene, in that order.
		Assert.Equal(new[] { "RunJumpShoot", "RunJumpShoot", "Menu" }, Regex.Matches(printed, @"\[scene\] (\w+)").Select(m => m.Groups[1].Value));
	}

	[Fact]
	public void EnemyTriggersHitWithoutTheGrace()
	{
		Settings(LevelTests.straight, (5, 1f));
		string printed = Run("RunJumpShoot", "press Jump", "wait 2.3", "objects", "wait 0.8", "objects");
		// No PlayerHit plays before the first listing at 2.3 s, and the second listing, 0.8 s
		// later, no longer holds the bird; five PlayerHit sounds play in all.
		Assert.DoesNotContain("[audio] PlayerHit", printed.Substring(0, printed.IndexOf("Bird(Clone)")));
		Assert.Single(Regex.Matches(printed, "Bird\\(Clone\\)"));
		Assert.Equal(5, Count(printed, "[audio] PlayerHit volume 1 pitch 1"));
	}

	[Fact]
	public void TheWeaponClearsBarriersWhileAmmoLastsAndRefillsWhenReleased()
	{
		Settings(LevelTests.straight, (5, 1f));
		string printed = Run("RunJumpShoot", "press Jump", "wait 1.5", "hold Fire1", "wait 1", "show", "wait 1", "show");
		FireWeapon weapon = GameObject.FindWithTag("Weapon").GetComponent<FireWeapon>();
		Assert.Contains("Label: Ammo5\n", printed);
		// With Fire1 held, the ammo falls below 20 and the emitter stops.
		Assert.True(weapon.AmmoRemaining < 20 && !weapon.particleEmitter.emit);
		Assert.True(Count(printed, "[audio] HazardDeath volume 1 pitch 1") > 10);
		Assert.DoesNotContain("PlayerHit", printed);
		Run("RunJumpShoot", "press Jump", "wait 1.5", "hold Fire1", "wait 1", "release Fire1", "wait 0.5");
		// Once Fire1 is released, the weapon is back at 225 after half a second.
		Assert.Equal(225, GameObject.FindWithTag("Weapon").GetComponent<FireWeapon>().AmmoRemaining);
	}

	[Fact]
	public void TheWeaponMakesBothRobotsExplode()
	{
		foreach (int robot in new[] { 6, 7 })
		{
			// Each robot setting in turn, on the pinned map where robots stand at the bird's
			// height.
			Settings(LevelTests.pinned, (robot, 1f));
			string printed = Run("RunJumpShoot", "press Jump", "wait 1.5", "hold Fire1", "wait 0.1", "objects");
			Assert.Contains("RobotExplode(Clone)", printed);
			Assert.Contains("[audio] HazardDeath volume 1 pitch 1", printed);
		}
	}

	[Fact]
	public void UpDownRobotsTurnBackAtWallsAndRobotsExplodeOnTheBird()
	{
		Settings(LevelTests.level, (6, 1f));
		for (int second = 0; second < 3; second++)
		{
			Run("RunJumpShoot", "press Jump", "wait " + (4 + 2 * second));
			foreach (GameObject robot in Named("HazardUpDown"))
			{
				float[] walls = Named("MapBlock").Where(o => o.transform.position.x == robot.transform.position.x).Select(o => o.transform.position.y).OrderBy(v => v).ToArray();
				// walls holds the column's two block centres in ascending order, and each up-down
				// robot keeps at least 4.5 from both at 4, 6 and 8 s.
				Assert.InRange(robot.transform.position.y, walls[0] + 4.5f, walls[1] - 4.5f);
			}
		}
		foreach (int robot in new[] { 6, 7 })
		{
			Settings(LevelTests.pinned, (robot, 1f));
			Assert.Contains("[audio] HazardDeath volume 1 pitch 1", Run("RunJumpShoot", "press Jump", "wait 3"));
		}
	}

	[Fact]
	public void FollowRobotsEaseToTheBirdAndFireOnlyWhenItIsCloseBehind()
	{
		Settings(LevelTests.level, (7, 1f));
		Run("RunJumpShoot", "press Jump", "wait 2");
		Vector3 bird = GameObject.FindWithTag("Player").transform.position;
		Assert.Contains(All<RobotEnemy>(), r => r.particleEmitter.emit);
		foreach (RobotEnemy robot in All<RobotEnemy>())
		{
			Vector3 at = robot.transform.position;
			float[] walls = Named("MapBlock").Where(o => o.transform.position.x == at.x).Select(o => o.transform.position.y).ToArray();
			// A follow robot is never farther from the bird in y than its column's gap centre, the
			// mean of the two block centres.
			Assert.True(Math.Abs(at.y - bird.y) <= Math.Abs(walls.Average() - bird.y) + 0.001f);
			// It fires exactly when the bird is less than 15 behind it in x and within 3 in y.
			Assert.Equal(at.x - bird.x > 0f && at.x - bird.x < 15f && Math.Abs(at.y - bird.y) < 3f, robot.particleEmitter.emit);
		}
	}
}
