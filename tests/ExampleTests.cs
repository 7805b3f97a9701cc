/*
 * Plays the two example scenes through Run, which takes a scene name and a list of input steps and
 * returns the printed log. Each test then checks that log, the objects left in Host.objects and
 * fields of their scripts. The tests cover scene loading, the gun breaking the wall, impact
 * damage, the camera orbit, the bird, the score file and the walking character. Objects are found
 * by name, and clones by the "(Clone)" suffix Instantiate gives them.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ExampleTests : Play
{
	/// <summary>
	/// Single fails the test when no object, or more than one, carries the name.
	/// </summary>
	static GameObject Find(string name) => Host.objects.Single(o => o.name == name);

	[Fact]
	public void TheInterfaceLoadsBuildScenesZeroAndOne()
	{
		string printed = Run("Example Demo", "click Wall Type Showcase", "click Example Demo");
		Assert.Equal(new[] { "Example Demo", "Wall Type Showcase", "Example Demo" }, Regex.Matches(printed, @"\[scene\] (.+)").Select(m => m.Groups[1].Value));
	}

	[Fact]
	public void TheGunSpinsTheWallApartIntoBricksMovingWithTheirPoints()
	{
		// Aiming at x 614, right of the 512 centre the next test fires at, pushes the wall off its
		// middle so that it spins.
		Run("Example Demo", "mouse 614 384", "hold Fire1", "wait 0.3", "release Fire1", "wait 3");
		Assert.DoesNotContain(Host.objects, o => o.name == "Wall");
		Vector3[] velocities = Host.objects.Where(o => o.name == "Brick(Clone)").Select(o => o.rigidbody.velocity).ToArray();
		Assert.Equal(8, velocities.Length);
		// The Backstop stopped the wall, so its points move by the spin alone, the opposite ones oppositely.
		Assert.Equal(0f, velocities.Average(v => v.x), 3);
		Assert.Equal(0f, velocities.Average(v => v.z), 3);
		Assert.True(velocities.Max(v => v.x) - velocities.Min(v => v.x) > 10f);
	}

	[Fact]
	public void ImpactDamageScalesWithTheOtherBodysMassOrCountsOne()
	{
		// Fire1 at the centre speeds the wall up by 2 each frame, and it meets the Backstop at 26.
		Run("Example Demo", "mouse 512 384", "hold Fire1", "wait 0.5");
		// Meeting the Backstop at 26 costs 26 × 1.5 = 39, leaving 100 − 39 = 61.
		Assert.Equal(3.5f, Find("Wall").transform.position.z, 3);
		Assert.Equal(100 - (int)(26f * 1.5f), Find("Wall").GetComponent<DestructionManager>().health);
		DestructionManager wall = null;
		// Body of mass 2 sits at the origin and Wall starts at z −3 moving at 10; once their boxes
		// overlap the wall's damage is 10 × 1.5 × 2 = 30, leaving 70.
		Host.Scene("Impact", () =>
		{
			GameObject body = new GameObject("Body");
			body.AddComponent<BoxCollider>();
			body.AddComponent<Rigidbody>().mass = 2f;
			GameObject moving = new GameObject("Wall");
			moving.transform.position = new Vector3(0f, 0f, -3f);
			moving.AddComponent<BoxCollider>();
			moving.AddComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 10f);
			wall = moving.AddComponent<DestructionManager>();
		});
		Run("Impact", "wait 0.5");
		Assert.Equal(100 - (int)(10f * 1.5f * 2f), wall.health);
	}

	[Fact]
	public void ShowcaseBricksStayStillUntilTheGunPushesOne()
	{
		Run("Wall Type Showcase", "wait 1", "mouse 512 384", "hold Fire1", "wait 0.1", "release Fire1", "wait 0.5");
		Vector3[] bricks = Host.objects.Where(o => o.name == "Brick").Select(o => o.transform.position).ToArray();
		// Eleven bricks are still at exactly z 6 after a second, and only the pushed one, at x −4
		// and y 1.5, has gone past z 20.
		Assert.Equal(11, bricks.Count(b => b.z == 6f));
		Assert.Contains(bricks, b => b.x == -4f && b.y == 1.5f && b.z > 20f);
	}

	[Fact]
	public void MouseOrbitZoomsWithTheWheelAndTurnsRoundTheWallWithLeftAlt()
	{
		Run("Example Demo", "axis Mouse ScrollWheel 0.1", "wait 0.1", "axis Mouse ScrollWheel 0");
		Assert.Equal(-7.8f, Find("Main Camera").transform.position.z, 3);
		Run("Example Demo", "axis Mouse X 1", "axis Mouse Y -1", "wait 0.5", "hold LeftAlt", "wait 1");
		Transform camera = Find("Main Camera").transform;
		// With LeftAlt held the camera stays 10 units from the wall while the mouse axes turn it
		// to a pitch of 80 and a yaw of 250.
		Assert.Equal(10f, (camera.position - Find("Wall").transform.position).magnitude, 3);
		Assert.Equal(80f, camera.eulerAngles.x, 2);
		Assert.Equal(250f, camera.eulerAngles.y, 2);
	}

	[Fact]
	public void TheBirdFallsRisesWithJumpSpeedsUpEveryTenSecondsAndPrintsItsTimer()
	{
		Run("Example Demo", "wait 1", "hold Jump", "wait 1");
		// One second of falling and one of holding Jump leave the bird at height 6.
		Assert.Equal(6f, Find("Bird").transform.position.y, 3);
		Assert.True(Find("Bird").GetComponent<Animation>().isPlaying);
		Run("Example Demo", "hold Jump", "wait 0.5", "release Jump", "wait 0.1");
		Assert.False(Find("Bird").GetComponent<Animation>().isPlaying);
		string printed = Run("Example Demo", "wait 11");
		Assert.Equal(100f, Find("Bird").transform.position.z, 3);
		// Distinct keeps first-seen order, so the digit-only lines after the first Score heading
		// must read 0 to 10 in turn, none missing or out of order.
		Assert.Equal(Enumerable.Range(0, 11).Select(n => n.ToString()), printed.Substring(printed.IndexOf("\nScore\n")).Split('\n').Where(l => Regex.IsMatch(l, @"^\d+$")).Distinct());
	}

	[Fact]
	public void TheScoreExamplePrintsTheScoreFile()
	{
		string printed = Run("Example Demo", "wait 0.02");
		// The log must open with exactly these lines, with the Score data file's contents between
		// the reading message and the Score heading.
		Assert.StartsWith("[scene] Example Demo\nreading score file\n" + Data("Score") + "Score\n", printed);
	}

	[Fact]
	public void TheCharacterWalksPushesTheCrateAndStepsUpDustAndSound()
	{
		// It walks 3 units a second to the crate, then pushes it ahead at half that.
		string printed = Run("Wall Type Showcase", "axis Horizontal 1", "wait 3");
		float character = Find("Character").transform.position.x;
		Assert.Equal(6f, character, 1);
		// The crate stays exactly 1 ahead, where Move leaves a 1-wide controller box pushed back
		// against a 1-wide crate box.
		Assert.Equal(1f, Find("Crate").transform.position.x - character, 3);
		float[] pitches = Regex.Matches(printed, @"\[audio\] Step volume 1 pitch ([\d.]+)").Select(m => float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)).ToArray();
		Assert.Equal(4, pitches.Length);
		Assert.All(pitches, p => Assert.InRange(p, 0.95f, 1.05f));
		Run("Wall Type Showcase", "wait 0.16");
		// 0.16 s into this run the dust clone has stopped emitting, and 0.3 s later it is gone.
		Assert.False(Find("Dust(Clone)").GetComponent<ParticleEmitter>().emit);
		Run("Wall Type Showcase", "wait 0.3");
		Assert.DoesNotContain(Host.objects, o => o.name == "Dust(Clone)");
	}
}
