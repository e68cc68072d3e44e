/*
 * Drives the level scenes through Game.Start and Game.Run with scripted waits, clicks and return
 * presses. It then reads positions, animation clips, audio state, shared statics and printed lines
 * to check dino timing, shooting, the dino not to shoot, the head-shot popup and the helicopter.
 * Game.Start clears prefs and resets time scale, volume, hits left and kills, so one test can
 * chain several starts.
 */
using UnityEngine;
using Xunit;

/// <summary>The dinos, shooting, the dino not to shoot, head shots and the helicopter.</summary>
public class EnemyTests
{
	static Vector3 Place(string name) => Game.Find(name).transform.position;

	// Playing clip, with the shooting sound on or off.
	static void Plays(GameObject dino, string clip, bool sound)
	{
		// The stub's IsPlaying also holds for a clip still cross-fading out until its fade ends,
		// so a clip just replaced still passes.
		Assert.True(dino.GetComponent<Animation>().IsPlaying(clip));
		Assert.Equal(sound, dino.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void DinosWalkToTheirTargetThenStandFireAndBiteEveryThreeSeconds()
	{
		// Only the spawned dinos: the helicopter's group stays away.
		string output = Game.Start("", "load level1");
		Object.Destroy(Game.Find("dinoGroup"));
		output += Game.Run("click next", "wait 7");
		GameObject dino = Game.Find("dino");
		Plays(dino, "Walk", false);
		// Exactly one printed line reads TriggerEnter over the load, Next and seven seconds. The
		// stub sends OnTriggerEnter only when a pair starts to overlap.
		Assert.Single(output.Split('\n'), line => line == "TriggerEnter");
		Assert.Equal(8, PlayerHealthScript.hitsLeft);
		// Hits go from 8 to 7 as Fire starts at 9.5 s after Next, stay at 7 at 11 s and reach 6 at
		// 12.5 s: one bite every three seconds.
		Game.Run("wait 2.5");
		Plays(dino, "Fire", true);
		Assert.Equal(7, PlayerHealthScript.hitsLeft);
		Game.Run("wait 1.5");
		Assert.Equal(7, PlayerHealthScript.hitsLeft);
		Game.Run("wait 1.5");
		Assert.Equal(6, PlayerHealthScript.hitsLeft);

		Game.Start("", "load level2");
		Object.Destroy(Game.Find("dinoGroup"));
		Game.Run("click next", "wait 10");
		dino = Game.Find("dino");
		Plays(dino, "Walk", false);
		Game.Run("wait 5");
		Plays(dino, "Fire_standing", true);
		// Unlike level one, no hit has landed when Fire_standing plays at 15 s; the first comes
		// within the next three seconds.
		Assert.Equal(8, PlayerHealthScript.hitsLeft);
		Game.Run("wait 3");
		Assert.Equal(7, PlayerHealthScript.hitsLeft);
	}

	[Fact]
	public void OtherDinosCloseInWithinTheirRangesAndTheDotFollows()
	{
		// A shot just before it walks into the line of fire grazes it.
		string output = Game.Start("", "load level2", "click next", "wait 1.95", "key return", "wait 1.05");
		Assert.Contains("Dont Shoot bullet", output);
		Assert.DoesNotContain("Game Over", output);
		Vector3 stand = Place("dontShoot");
		Assert.InRange(Vector3.Distance(stand, Place("dumyTarget")), 0.9f, 1.01f);
		Game.Run("wait 1");
		Assert.Equal(stand, Place("dontShoot"));

		Game.Start("", "load level3", "click next", "wait 5.2");
		float near = Vector3.Distance(Place("dino"), Place("player"));
		Game.Run("wait 1.5");
		Assert.True(Vector3.Distance(Place("dino"), Place("player")) < near - 3);
		Game.Run("wait 3");
		Vector3 inBand = Place("groupDino1"), outside = Place("groupDino2");
		Game.Run("wait 2");
		// groupDino1 covers 1.9 to 2.1 units in two seconds, while groupDino2, out of its range,
		// does not move at all.
		Assert.InRange(Vector3.Distance(inBand, Place("groupDino1")), 1.9f, 2.1f);
		Assert.Equal(outside, Place("groupDino2"));
		Assert.Equal(Place("groupDino1").x, Place("dot").x);
	}

	[Fact]
	public void ReturnFiresAtMostTwiceASecondAndBulletsHitDinosAndTheWallOrExpire()
	{
		string output = Game.Start("", "load level1", "click next", "wait 1", "key return", "key return");
		Assert.Equal(1, Game.Count("bullet"));
		output += Game.Run("wait 0.35");
		Assert.Equal(0, Game.Count("bullet"));
		Assert.Contains("gfdsbgsdfhdsbkj", output);

		// The shot at 5.35 s counts a kill, but the dino is still in the scene 0.5 s later and
		// gone 0.6 s after that.
		Game.Run("wait 4", "key return", "wait 0.5");
		Assert.Equal(1, GamePlayScript.dieEnemy);
		Assert.Equal(1, Game.Count("dino"));
		Game.Run("wait 0.6");
		Assert.Equal(0, Game.Count("dino"));

		Game.Start("", "load level2", "click next", "wait 1", "key return", "wait 0.35");
		Assert.Equal(1, Game.Count("bullet"));
		Game.Run("wait 0.1");
		Assert.Equal(0, Game.Count("bullet"));
	}

	[Fact]
	public void ShootingTheDinoNotToShootFailsLevelTwo()
	{
		string output = Game.Start("", "load level2", "click next", "wait 3", "key return", "wait 0.3");
		Assert.Contains("Game Over", output);
		Assert.True(Game.Find("dontShoot").GetComponent<Animation>().IsPlaying("Death"));
		Assert.True(Game.Shown("missionFailed"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void HeadShotPopupRisesThenHidesAndStartsAgainFromItsPlace()
	{
		Game.Start("", "load level1", "wait 0.1");
		ScoreCalculator calculator = Game.Find("scoreCalculator").GetComponent<ScoreCalculator>();
		Vector3 start = Game.Find("headShot").transform.localPosition;
		calculator.ScoreCalculateHeadShot();
		Assert.True(Game.Shown("headShot"));
		Game.Run("wait 1");
		// Within a second the popup rises at least a unit without passing 15.2. By 2.1 s it is
		// hidden at 15.25125, and calling again puts it back at its start.
		Assert.InRange(Game.Find("headShot").transform.localPosition.y, start.y + 1, 15.2f);
		Game.Run("wait 1.1");
		Assert.False(Game.Shown("headShot"));
		Assert.Equal(15.25125f, Game.Find("headShot").transform.localPosition.y, 4);
		calculator.ScoreCalculateHeadShot();
		Assert.Equal(start, Game.Find("headShot").transform.localPosition);
		Assert.True(Game.Shown("headShot"));
	}

	[Fact]
	public void HelicopterLandsShowsItsDinosGivesControlAndStopsItsRotor()
	{
		Game.Start("", "load level1", "click next", "wait 5");
		Vector3 before = Game.Find("rotor").transform.forward;
		Game.Run("wait 1");
		Vector3 after = Game.Find("rotor").transform.forward;
		// A quarter turn about the y axis over that second, give or take whole turns: a forward of
		// (0, 0, 1) must become (1, 0, 0).
		Assert.Equal(before.z, after.x, 2);
		Assert.Equal(-before.x, after.z, 2);
		Assert.False(Game.Shown("dinoGroup") || Game.Control);
		Game.Run("wait 1.5");
		Assert.True(Game.Shown("dinoGroup") && Game.Control);
		Assert.True(Game.Find("rotor").GetComponent<HelliRotor>().enabled);
		Game.Run("wait 3");
		Assert.False(Game.Find("rotor").GetComponent<HelliRotor>().enabled);
		Game.Run("wait 2");
		Assert.InRange(Game.Find("helicopter").GetComponent<AudioSource>().volume, 0.09f, 0.1f);

		Game.Start("", "load level1", "wait 0.1", "key return");
		Assert.False(Game.Find("rotor").GetComponent<HelliRotor>().enabled);
		GameObject second = new GameObject("secondRotor");
		second.AddComponent<HelliEffect>();
		HelliRotor spin = second.AddComponent<HelliRotor>();
		// A rotor with its own HelliEffect, added after the load, must also be switched off by the
		// next return press.
		Game.Run("wait 0.1", "key return");
		Assert.False(spin.enabled);
	}
}
