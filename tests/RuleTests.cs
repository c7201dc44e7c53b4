/*
 * Pins the thresholds that the job tests rest on: spawn spacing and the speed cap, when a side
 * lane counts, water and bridge placement, stretch-specific pieces, where meat goes, score steps,
 * the menu's conditions, saving at game over, when special segments come, and whether an attack
 * spares a run. Most tests skip the tap and move the runner with Play.Reach. They reseed
 * UnityEngine.Random just before the frame whose roll matters, because the stub's seed setter
 * restarts the sequence from the same seed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that the jobs rest on, with the seeds that pick a roll fixed.</summary>
public class RuleTests
{
	static int Spawned(float x)
	{
		// Counts the spawned pieces at one x, leaving out ground segments and meat.
		return Host.objects.Count(g => g.name.EndsWith("(Clone)") && !g.name.StartsWith("terrain") && !g.name.StartsWith("builtCoin0") && g.transform.position.x == x);
	}

	[Fact]
	public void MiddlePiecesComeOncePerThirtyPastThirtyAndSpeedUpToThirtySeven()
	{
		var level = Play.Fresh();
		// 36.9 is below 37, so one more raise gives 37.1. At 37.1 the next middle piece leaves the
		// speed as it is.
		PONMenu.speed = 36.9f;
		Play.Reach(level, 30);
		// z 30 is not yet past thirty, so nothing has spawned.
		Assert.Equal(0, Spawned(0));
		Play.Reach(level, 31);
		Play.Reach(level, 35);
		Assert.Equal(1, Spawned(0));
		Assert.Equal(37.1f, PONMenu.speed, 3);
		Play.Reach(level, 41);
		Play.Reach(level, 60);
		Assert.Equal(2, Spawned(0));
		Assert.Equal(37.1f, PONMenu.speed, 3);
	}

	[Fact]
	public void SidePiecesComeOncePerFortyAndOnlyFromASideLane()
	{
		var level = Play.Fresh();
		// Lane 1.4 is not a side lane, so passing z 80 there lays no side piece, even after moving
		// to 1.6 at 81.
		level.Lane(1.4f);
		Play.Reach(level, 80);
		level.Lane(1.6f);
		Play.Reach(level, 81);
		Assert.Equal(0, Spawned(2));
		Play.Reach(level, 87);
		Play.Reach(level, 121);
		Assert.Equal(1, Spawned(2));
		level.Lane(-1.6f);
		Play.Reach(level, 127);
		Play.Reach(level, 160);
		Assert.Equal(1, Spawned(-2));
	}

	/// <summary>
	/// Seed 14 rolls o1 at z 60. The same roll past z 90 lays water 90 ahead, at 240.
	/// </summary>
	[Fact]
	public void NoWaterUpToZNinetyAndItsBridgeStaysInTheLanes()
	{
		var level = Play.Fresh();
		UnityEngine.Random.seed = 14;
		Play.Reach(level, 60);
		Assert.Equal((1, 0), (Play.Clones("o1").Length, Play.Clones("oWater").Length));
		Play.Reach(level, 75);
		UnityEngine.Random.seed = 14;
		Play.Reach(level, 150);
		Assert.True(UpdaterScript.water);
		Assert.Equal(240, Play.Clones("oWater").Single().transform.position.z);
		var bridge = Play.Clones("bridge").Select(b => b.transform.position).ToArray();
		// The bridge is nine pieces, 11 apart from z 235, starting in the middle lane and staying
		// in the three lanes.
		Assert.Equal(Enumerable.Range(0, 9).Select(i => 235f + 11 * i), bridge.Select(b => b.z));
		Assert.Equal(0, bridge[0].x);
		Assert.All(bridge, b => Assert.Contains(b.x, new[] { -2f, 0f, 2f }));
	}

	[Theory]
	[InlineData("caverun", "c1 c2", "c1 c2")]
	[InlineData("arrowrunning", "o13", "o13")]
	[InlineData("tentrunning", "o14 o15 o16", "o14 o15 o16 o17")]
	public void InsideAStretchItsOwnPiecesComeFortyAhead(string flag, string sides, string middles)
	{
		var level = Play.Fresh();
		typeof(UpdaterScript).GetField(flag).SetValue(null, true);
		// The arrow and tent flags are set too, unless the case is the cave.
		UpdaterScript.arrowrun = UpdaterScript.tentrun = flag != "caverun";
		level.Lane(2);
		Play.Reach(level, 40);
		level.Lane(0);
		Play.Reach(level, 60);
		var side = Host.objects.Single(g => g.name.EndsWith("(Clone)") && g.transform.position.x == 2);
		var middle = Host.objects.Single(g => g.name.EndsWith("(Clone)") && g.transform.position.x == 0);
		Assert.Contains(side.name.Replace("(Clone)", ""), sides.Split(' '));
		Assert.Contains(middle.name.Replace("(Clone)", ""), middles.Split(' '));
		// The side piece comes 40 ahead of z 40, and the middle piece 40 ahead of z 60.
		Assert.Equal(80, side.transform.position.z, 0);
		Assert.Equal(100, middle.transform.position.z, 0);
	}

	[Fact]
	public void MeatGoesToTheOtherSideThirtyAheadButNotWhileAnArrowStretchIsOut()
	{
		var level = Play.Fresh();
		level.Lane(-2);
		// Seed 11 puts meat in the opposite lane, 30 ahead of z 60.
		UnityEngine.Random.seed = 11;
		Play.Reach(level, 60);
		Assert.Equal("(2, 0, 90)", Play.Clones("builtCoin0").Single().transform.position.ToString());
		level.Lane(0);
		Play.Reach(level, 75);
		UnityEngine.Random.seed = 11;
		Play.Reach(level, 90);
		Assert.Equal("(-2, 0, 120)", Play.Clones("builtCoin0").Last().transform.position.ToString());
		Play.Reach(level, 135);
		// With an arrow stretch out, the same roll lays no meat.
		UpdaterScript.arrowon = true;
		UnityEngine.Random.seed = 11;
		Play.Reach(level, 150);
		Assert.Empty(Play.Clones("builtCoin0"));
	}

	[Fact]
	public void TheScoreCountsAStepOnlyInItsFirstHalf()
	{
		var level = Play.Fresh();
		// Only the first half of a two-unit step counts. z 2.5 counts 8, while 2.9 and 3.5 add
		// nothing, and 6.5 adds 8.
		Play.Reach(level, 2.5f);
		Play.Reach(level, 2.9f);
		Play.Reach(level, 3.5f);
		Assert.Equal(8, UpdaterScript.score);
		Play.Reach(level, 6.5f);
		Assert.Equal((16, "Score :16"), (UpdaterScript.score, level.menu.gamescore.text));
	}

	[Fact]
	public void TheMenuNeedsASavedBestAndStillBeingHome()
	{
		var menu = Play.Fresh().menu;
		// With no saved best, the menu never appears.
		Level.Wait(4);
		Assert.False(menu.menu.active);
		PlayerPrefs.SetInt("High_Score", 5);
		Play.Tap();
		Input.keysDown.Add(KeyCode.Escape);
		Level.Wait(2 * Level.frame);
		// Starting a run again leaves home, so the menu stays hidden.
		Play.Tap();
		Level.Wait(4);
		Assert.False(menu.menu.active);
	}

	[Fact]
	public void AnUnbeatenBestIsKeptAndTheMeatIsAddedOnce()
	{
		var level = Play.Fresh();
		var menu = level.menu;
		PlayerPrefs.SetInt("High_Score", 1000);
		PlayerPrefs.SetInt("Total_Coin", 5);
		Play.Tap();
		// With two meat counted, Total_Coin becomes 5 + 2 = 7, and the unbeaten best of 1000
		// stays.
		UpdaterScript.coincount = 2;
		Play.Spawn(level.updater.o1, 0, 4);
		Play.RunUntilOver();
		Host.Frame(Level.frame);
		Assert.True(menu.gameovergui.active && !menu.hstitle.active);
		Assert.Empty(menu.audio.oneShots);
		Level.Touch(TouchPhase.Ended, true);
		Level.Wait(1);
		Assert.Equal((1000, 7), (PlayerPrefs.GetInt("High_Score", 0), PlayerPrefs.GetInt("Total_Coin", 0)));
	}

	[Theory]
	[InlineData(32, "terrain4")]
	[InlineData(0, "terrain5")]
	[InlineData(6, "terrain3")]
	public void ASpecialSegmentComesOnlyWithNoCaveWaterOrOtherOfItsKindOut(int seed, string special)
	{
		var level = Play.Fresh();
		PONMenu.playing = true;
		var entrance = Host.objects.First(g => g.name == "entrance").GetComponent<infiniteterrain>();
		// The entrance trigger runs four times with a cave out, then water out, then neither,
		// twice. Only the third call may lay the special, because after it one of its kind is out.
		foreach (var (cave, water) in new[] { (true, false), (false, true), (false, false), (false, false) })
		{
			(UpdaterScript.caveon, UpdaterScript.water) = (cave, water);
			UnityEngine.Random.seed = seed;
			entrance.OnTriggerEnter(level.bip01.collider);
		}
		var laid = Host.objects.Where(g => g.name.EndsWith("(Clone)")).ToArray();
		Assert.Equal(new[] { false, false, true, false }, laid.Select(g => g.name == special + "(Clone)"));
		// Only the lake segment, terrain3, lies at y -20.
		Assert.Equal(special == "terrain3" ? -20 : 0, laid[2].transform.position.y);
	}

	[Fact]
	public void AnAttackDoesNotSpareTheRunFromAnObstacle()
	{
		var level = Play.Fresh();
		Play.Tap();
		// An attack, unlike with animals, does not stop an o1 from ending the run.
		level.Attack();
		Play.Spawn(level.updater.o1, 0, 4);
		Play.RunUntilOver();
		Assert.False(PONMenu.playing);
	}
}
