/*
 * Drives the game through Play and Level, checking one behaviour per test through objects,
 * statics, prefs and recorded calls. Each test starts from Play.Fresh, which clears the scene,
 * prefs and recorded calls, reseeds UnityEngine.Random and resets the public statics of PONMenu
 * and UpdaterScript. Time moves only through Host.Frame and Level.Wait, so every distance follows
 * from PONMenu.speed and Level.frame. Play.Reach jumps the runner to a z and runs one frame. Some
 * tests set statics such as UpdaterScript.caveon directly to reach a branch without waiting for a
 * roll. Because all of this state is static, the assembly turns off parallel test runs.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job of ../shared/JOBS.md, each through the scripts as the example lays them out.</summary>
public class JobTests
{
	[Fact]
	public void HomeScreenPlaysIdleAndShowsTheSavedBestAfterTheDelay()
	{
		// The prefs are set after Fresh's first frame, so the best and meat shown later must be
		// read when the menu appears, not at start.
		var menu = Play.Fresh().menu;
		PlayerPrefs.SetInt("High_Score", 120);
		PlayerPrefs.SetInt("Total_Coin", 7);
		Assert.True(menu.cheetah.animation.IsPlaying("Idle"));
		// The home music is clip s0, looped at volume 0.2.
		Assert.Equal(("s0", true, 0.2f, true), (menu.audio.clip.name, menu.audio.loop, menu.audio.volume, menu.audio.isPlaying));
		Assert.False(menu.menu.active || menu.gamegui.active || menu.gameovergui.active);
		Assert.Equal(("Score: 0", "Meat: 0"), (menu.gamescore.text, menu.gamecoin.text));
		// The menu must appear after 3.4 s and by 3.6 s.
		Level.Wait(3.4f);
		Assert.False(menu.menu.active);
		Level.Wait(0.2f);
		Assert.True(menu.menu.active);
		Assert.Equal(("120", "MEAT :7"), (menu.highscore.text, menu.totalcoin.text));
	}

	[Fact]
	public void ALiftedFingerAtHomeStartsTheRun()
	{
		var menu = Play.Fresh().menu;
		// A tap is a TouchPhase.Ended touch with Level.Touch's second argument false.
		Play.Tap();
		Assert.Equal(("s1", true), (menu.audio.clip.name, menu.audio.isPlaying));
		Assert.True(menu.cheetah.animation.IsPlaying("Run"));
		Assert.True(PONMenu.playing && menu.t1.active && menu.gamegui.active);
		Assert.Equal((0, 0, 15f), (UpdaterScript.score, UpdaterScript.coincount, PONMenu.speed));
		float z = menu.transform.position.z;
		Host.Frame(Level.frame);
		// At speed 15 one frame moves the runner 0.25 units, which makes Level.frame 1/60 s.
		Assert.Equal(z + 0.25f, menu.transform.position.z, 3);
		// The back camera takes over at about 2 s after the tap and plays "rotate".
		Level.Wait(1.9f);
		Assert.False(menu.camback.active);
		Level.Wait(0.1f);
		Assert.True(menu.camback.active && !menu.camfront.active && menu.camback.animation.IsPlaying("rotate"));
		// At about 3.2 s the first tutorial t1 gives way to t2.
		Level.Wait(1.2f);
		Assert.False(menu.t1.active);
		Assert.True(menu.t2.active && menu.t2.animation.IsPlaying("tutorial"));
		int score = UpdaterScript.score;
		// Score is read before the tap because running keeps adding to it. This checks that the
		// tap leaves the run going and t1 hidden.
		Play.Tap();
		Assert.True(score > 0 && UpdaterScript.score >= score && !menu.t1.active);
	}

	[Fact]
	public void RunningInASideLaneSpawnsSidePiecesThereAndMiddlePiecesAhead()
	{
		// Seed 3 fixes the rolls that pick which pieces spawn.
		var level = Play.Fresh(3);
		Play.Tap();
		level.Lane(2);
		Level.Wait(1);
		// After one second in lane 2, one o3 stands in that lane at z 41.
		Assert.Equal("(2, 0, 41)", Play.Clones("o3").Single().transform.position.ToString());
		level.Lane(0);
		Level.Wait(1.5f);
		// Every spawned piece's name starts with "o" and ends with "(Clone)". Two are expected:
		// the side o3 and one middle piece.
		var pieces = Host.objects.Where(g => g.name.StartsWith("o") && g.name.EndsWith("(Clone)")).Select(g => g.transform.position).ToArray();
		Assert.Equal(2, pieces.Length);
		Assert.Contains(pieces, p => p.x == 0 && p.z >= 121 && p.z < 122);
		// Each middle piece raises speed by 0.2, so one piece takes it from 15 to 15.2.
		Assert.Equal(15.2f, PONMenu.speed, 3);
	}

	[Fact]
	public void TheScoreGrowsByEightEveryTwoUnits()
	{
		var menu = Play.Fresh().menu;
		Play.Tap();
		Level.Wait(40 * Level.frame);
		// 40 frames give a z of 10.5. A score of 40 is five counted steps of eight.
		Assert.Equal(10.5f, menu.transform.position.z, 2);
		Assert.Equal((40, "Score :40"), (UpdaterScript.score, menu.gamescore.text));
	}

	[Fact]
	public void MeatReachedFromBehindOrTheSideIsCountedOnce()
	{
		var level = Play.Fresh();
		Play.Tap();
		// The meat is spawned 3 ahead in the runner's lane, so running reaches it from behind
		// within 0.5 s.
		var meat = Play.Spawn(level.updater.builtCoin0, 0, 3).gameObject;
		Level.Wait(0.5f);
		Assert.Equal((1, "Meat :1"), (UpdaterScript.coincount, level.menu.gamecoin.text));
		// The eaten meat stays in the scene, with its collider and renderer off, so it cannot be
		// counted twice.
		Assert.False(meat.collider.enabled || meat.renderer.enabled);
		Assert.Equal("meat", meat.transform.audio.oneShots.Single().name);
		// A swipe into the lane of meat the runner is level with reaches it from the side.
		Play.Spawn(level.updater.builtCoin0, 2, level.bip01.position.z);
		level.Lane(2);
		// One frame after the lane change is enough for the second meat to count.
		Host.Frame(Level.frame);
		Assert.Equal(2, UpdaterScript.coincount);
	}

	[Fact]
	public void EnteringASegmentLaysTheNextOneAndTheGroundLeapfrogs()
	{
		var level = Play.Fresh();
		Play.Tap();
		// Within 0.3 s the entrance trigger lays the next 250-unit segment at z 250.
		Level.Wait(0.3f);
		var next = Host.objects.Single(g => g.name.StartsWith("terrain") && g.name.EndsWith("(Clone)"));
		Assert.Equal("(-125, 0, 250)", next.transform.position.ToString());
		// Passing z 251 moves ground0 from behind the runner to z 500, ahead of ground1 at z 250.
		Play.Reach(level, 251);
		Assert.Equal(500, Play.Find("ground0").transform.position.z);
		Assert.Equal(250, Play.Find("ground1").transform.position.z);
	}

	[Theory]
	[InlineData("o1", 0, "die", false)]
	[InlineData("o4", 0, "die", true)]
	[InlineData("o13", 0, "die", true)]
	[InlineData("o7", 0, "pit", false)]
	[InlineData("o5", 180, "die", false)]
	[InlineData("o9", 180, "die", false)]
	[InlineData("o6", 180, "die", false)]
	public void ACrashEndsTheRunAndShowsTheGameOverPanel(string name, float yaw, string death, bool blood)
	{
		var level = Play.Fresh();
		var menu = level.menu;
		// A best of 8 is beaten by the score after 0.7 s of running, so the best's title and
		// "cheer" are expected.
		PlayerPrefs.SetInt("High_Score", 8);
		Play.Tap();
		Level.Wait(0.7f);
		// The prefab is read by name from UpdaterScript's public field through reflection, then
		// placed 4 ahead. Yaw 180 turns animals to face the runner.
		var piece = Play.Spawn((Transform) typeof(UpdaterScript).GetField(name).GetValue(level.updater), 0, menu.transform.position.z + 4, yaw);
		Play.RunUntilOver();
		Assert.False(PONMenu.playing);
		Assert.True(menu.cheetah.animation.IsPlaying("Eat") && menu.cheetahouter.animation.IsPlaying(death));
		// One more frame is needed before the game-over panel shows.
		Host.Frame(Level.frame);
		Assert.True(menu.gameovergui.active && menu.hstitle.active);
		Assert.Equal(("Score :" + UpdaterScript.score, "Meat :0"), (menu.goscore.text, menu.gocoin.text));
		Assert.Equal("cheer", menu.audio.oneShots.Single().name);
		Level.Wait(0.3f);
		// The piece's sound may come from the piece or from any direct child, so both are
		// searched.
		var sounds = Host.objects.Where(g => g.transform == piece || g.transform.parent == piece).SelectMany(g => g.transform.audio?.oneShots ?? new());
		Assert.NotEmpty(sounds);
		// Blood is expected only for o4 and o13.
		Assert.Equal(blood, Play.Clones("blood").Any());
		// Only the pit case jerks the back camera and drops the runner below y -1.
		Assert.Equal(death == "pit", menu.camback.animation.IsPlaying("jerk") && menu.cheetahouter.position.y < -1);
	}

	[Theory]
	[InlineData("o5", "kick", true)]
	[InlineData("o9", "kick", true)]
	[InlineData("o6", "hit", false)]
	public void AnAttackSparesTheRunAndSwitchesTheAnimalOff(string name, string sound, bool knocked)
	{
		var level = Play.Fresh();
		Play.Tap();
		var animal = Play.Spawn((Transform) typeof(UpdaterScript).GetField(name).GetValue(level.updater), 0, 15, 180);
		// The attack starts before the animal is reached. The loop runs up to 60 frames, stopping
		// once the collider is switched off.
		level.Attack();
		for (int n = 0; n < 60 && animal.collider.enabled; n++)
		{
			Host.Frame(Level.frame);
		}
		float z = animal.position.z;
		Level.Wait(0.12f);
		Assert.True(PONMenu.playing && !animal.collider.enabled);
		Assert.Equal(sound, animal.audio.oneShots.Single().name);
		// Knocked animals are pushed more than 3 units further within 0.12 s. A "hit" leaves o6
		// where it was.
		Assert.Equal(knocked, animal.position.z > z + 3);
	}

	[Fact]
	public void GoingHomeSavesTheRunAndClearsTheLevel()
	{
		var level = Play.Fresh();
		var menu = level.menu;
		// With no saved best, the run's score becomes High_Score. Total_Coin is 5 plus the one
		// meat, giving 6.
		PlayerPrefs.SetInt("Total_Coin", 5);
		Play.Tap();
		Play.Spawn(level.updater.builtCoin0, 0, 3);
		Level.Wait(1);
		Play.Spawn(level.updater.o1, 0, menu.transform.position.z + 3);
		Play.RunUntilOver();
		Host.Frame(Level.frame);
		// The flags are set here only to check that going home clears them.
		UpdaterScript.tenton = UpdaterScript.caveon = true;
		int score = UpdaterScript.score;
		Level.Touch(TouchPhase.Ended, true);
		Assert.Equal((score, score, 1, 6), (PlayerPrefs.GetInt("High_Score", 0), PlayerPrefs.GetInt("This_Score", 0), PlayerPrefs.GetInt("This_Coin_Score", 0), PlayerPrefs.GetInt("Total_Coin", 0)));
		Assert.True(PONMenu.home && !UpdaterScript.tenton && !UpdaterScript.caveon);
		Assert.Equal(0, menu.transform.position.z);
		Assert.Equal(("s0", true), (menu.audio.clip.name, menu.audio.isPlaying));
		Assert.DoesNotContain(Host.objects, g => g.name.EndsWith("(Clone)"));
		// "currentActivity.Launch" is what the stub records when GetStatic("currentActivity") is
		// called with "Launch", so the ad is launched exactly once.
		Assert.Equal(new[] { "currentActivity.Launch" }, Application.recorded);
		Level.Wait(3.5f);
		Assert.True(menu.menu.active);
	}

	[Fact]
	public void TheBackKeyGoesHomeFromARunAndQuitsAtHome()
	{
		Play.Fresh();
		Play.Tap();
		// The stub's keys last one frame. Two frames give the run time to go home.
		Input.keysDown.Add(KeyCode.Escape);
		Level.Wait(2 * Level.frame);
		Assert.True(PONMenu.home && !PONMenu.playing);
		Assert.Equal(new[] { "currentActivity.Launch" }, Application.recorded);
		// At home, a second Escape must record Quit last.
		Input.keysDown.Add(KeyCode.Escape);
		Host.Frame(Level.frame);
		Assert.Equal("Quit", Application.recorded.Last());
	}

	[Fact]
	public void ATouchBeginningOnRateOpensTheStorePage()
	{
		Play.Fresh();
		// A Began touch away from the rate spot must record nothing.
		Level.Touch(TouchPhase.Began, false);
		Assert.Empty(Application.recorded);
		Level.Touch(TouchPhase.Began, true);
		Assert.Equal("OpenURL market://details?id=mirodor.animal.jungle.cheetah.run", Application.recorded.Single());
	}

	[Fact]
	public void ACaveDimsTheLightUntilItsExitThenGoes()
	{
		var level = Play.Fresh();
		Play.Tap();
		var cave = Play.Spawn(level.updater.cave, 0, 10);
		// The cave's entrance acts only with caveon set.
		UpdaterScript.caveon = true;
		Play.Reach(level, 9.5f);
		var paws = Play.Find("Entrance").transform.audio;
		Assert.True(UpdaterScript.caverun && paws.isPlaying && paws.loop && paws.clip.name == "paws");
		// Inside the cave the ambient light keeps blue at 0.6 and lowers red below 1.
		Assert.True(RenderSettings.ambientLight.b == 0.6f && RenderSettings.ambientLight.r < 1);
		// z 69.5 is the cave's exit, 60 past its entrance.
		Play.Reach(level, 69.5f);
		Host.Frame(Level.frame);
		Assert.Equal(Color.white, RenderSettings.ambientLight);
		Assert.False(UpdaterScript.caverun || UpdaterScript.caveon || paws.isPlaying);
		// The cave must outlast 3.9 s after the exit and be gone by 4.1 s.
		Level.Wait(3.9f);
		Assert.True(cave.gameObject);
		Level.Wait(0.2f);
		Assert.False(cave.gameObject);
	}

	[Fact]
	public void ALakeLoopsThePawsInTheWaterAndItsExitClearsTheFlags()
	{
		var level = Play.Fresh();
		Play.Tap();
		// terrain3 lies at y -20, as the entrance lays it.
		Play.Spawn(Play.Find("terrain3").transform, -125, 250).position = new Vector3(-125, -20, 250);
		UpdaterScript.lakeon = true;
		// 269.5 lies inside the lake's entrance, which sets lakerun. At 300 the paws loop in the
		// water, and 484.5 is the exit.
		Play.Reach(level, 269.5f);
		Assert.True(UpdaterScript.lakerun);
		Play.Reach(level, 300);
		var paws = Play.Find("lake").transform.audio;
		Assert.True(paws.isPlaying && paws.loop);
		Play.Reach(level, 484.5f);
		Host.Frame(Level.frame);
		Assert.False(UpdaterScript.lakerun || UpdaterScript.lakeon || paws.isPlaying);
	}

	[Fact]
	public void AnArrowStretchRunsFromItsEntranceToItsExit()
	{
		var level = Play.Fresh();
		Play.Tap();
		Play.Spawn(Play.Find("terrain4").transform, -125, 250);
		UpdaterScript.arrowon = true;
		// 254.5 reaches the arrow entrance, 269.5 sets arrowrun, and 484.5 is the exit.
		Play.Reach(level, 254.5f);
		Assert.True(UpdaterScript.arrowrunning && level.menu.camback.animation.IsPlaying("arrowon"));
		Play.Reach(level, 269.5f);
		Assert.True(UpdaterScript.arrowrun);
		// The field of view is changed only to check that the exit puts it back to 60.
		level.menu.camback.fieldOfView = 41;
		Play.Reach(level, 484.5f);
		Assert.False(UpdaterScript.arrowrun || UpdaterScript.arrowon || UpdaterScript.arrowrunning);
		Assert.True(level.menu.camback.fieldOfView == 60 && level.menu.camback.animation.IsPlaying("arrowoff"));
	}

	[Fact]
	public void ATentStretchRunsFromItsEntranceToItsWayOut()
	{
		var level = Play.Fresh();
		Play.Tap();
		Play.Spawn(Play.Find("terrain5").transform, -125, 250);
		UpdaterScript.tenton = true;
		Play.Reach(level, 254.5f);
		Assert.True(UpdaterScript.tentrunning && level.menu.camback.animation.IsPlaying("tentin"));
		Play.Reach(level, 269.5f);
		Assert.True(UpdaterScript.tentrun);
		// The tent's way out at 479.5 clears all three flags.
		Play.Reach(level, 479.5f);
		Assert.False(UpdaterScript.tentrun || UpdaterScript.tenton || UpdaterScript.tentrunning);
		// Setting the flags again and stopping the camera checks that the trigger at 489.5 also
		// clears them and replays "tentin".
		UpdaterScript.tentrun = UpdaterScript.tenton = UpdaterScript.tentrunning = true;
		level.menu.camback.animation.Stop();
		Play.Reach(level, 489.5f);
		Assert.False(UpdaterScript.tentrun || UpdaterScript.tenton || UpdaterScript.tentrunning);
		Assert.True(level.menu.camback.animation.IsPlaying("tentin"));
	}

	[Fact]
	public void ClonesGoWhenFarEnoughBehindAndTimedOnesAfterTheirTime()
	{
		var level = Play.Fresh();
		var rock = Play.Spawn(level.updater.o2, 2, 10).gameObject;
		var water = Play.Spawn(level.updater.oWater, 0, 10).gameObject;
		var ground = Play.Spawn(Play.Find("terrain1").transform, -125, 10).gameObject;
		UpdaterScript.water = true;
		// From z 10, the rock must last until the runner is 20 behind it and be gone half a unit
		// later.
		Play.Reach(level, 30);
		Assert.True(rock);
		Play.Reach(level, 30.5f);
		Assert.False(rock);
		// Water lasts until 100 behind and clears UpdaterScript.water when it goes.
		Play.Reach(level, 110);
		Assert.True(water && UpdaterScript.water);
		Play.Reach(level, 110.5f);
		Assert.False(water || UpdaterScript.water);
		// A ground segment lasts until 260 behind.
		Play.Reach(level, 270);
		Assert.True(ground);
		Play.Reach(level, 270.5f);
		Assert.False(ground);
		// Blood is timed: it must last one second and go on the next frame.
		var blood = Play.Spawn(Play.Find("blood").transform, 0, 0).gameObject;
		Level.Wait(1);
		Assert.True(blood);
		Host.Frame(Level.frame);
		Assert.False(blood);
		// The newest "drop" ends with no parent.
		Assert.Null(Play.Find("drop").transform.parent);
	}

	[Fact]
	public void AnimalsRunAtThePlayerArrowsFlyBackAndTheLionPounces()
	{
		var level = Play.Fresh();
		Play.Tap();
		var tiger = Play.Spawn(level.updater.o5, 2, 50, 180);
		var arrow = Play.Spawn(level.updater.o13, -2, 50);
		Level.Wait(1);
		// The tiger and the arrow both start at z 50 and must reach about z 35 after one second.
		Assert.Equal(35, tiger.position.z, 0);
		Assert.Equal(35, arrow.position.z, 0);
		// A lion 10 ahead starts its attack and the lionzone roars within 0.2 s. After another
		// second it eats.
		var lion = Play.Spawn(level.updater.o9, 0, level.menu.transform.position.z + 10, 180);
		Level.Wait(0.2f);
		Assert.True(lion.animation.IsPlaying("Attack_Start"));
		Assert.Equal("roar", Play.Find("lionzone").transform.audio.oneShots.Single().name);
		Level.Wait(1);
		Assert.True(lion.animation.IsPlaying("Eat"));
	}

	[Fact]
	public void PiecesSpinTheCameraTurnsAndTheLooksAreSet()
	{
		var level = Play.Fresh();
		var wheel = Play.Spawn(level.updater.o11, 0, 50);
		var near = Play.Spawn(level.updater.builtCoin0, 2, 0);
		var far = Play.Spawn(level.updater.builtCoin0, 2, 50);
		var rock = Play.Spawn(level.updater.o1, -2, 50);
		var tent = Play.Spawn(level.updater.o14, -2, 60);
		Play.Spawn(level.updater.oWater, 0, 60);
		var logo = Play.Find("logo").transform;
		float turned = Yaw(logo);
		Level.Wait(1);
		// The logo must turn by one degree over one second.
		Assert.Equal(1, Yaw(logo) - turned, 3);
		Assert.Equal(-1, (wheel.rotation * Vector3.forward).y, 3);
		// The meat level with the runner must not turn, while meat 50 ahead turns to a yaw of 160
		// degrees.
		Assert.Equal(Quaternion.identity, near.rotation);
		Assert.Equal(MathF.Sin(160 * MathF.PI / 180), (far.rotation * Vector3.forward).x, 3);
		Assert.Equal(MathF.Sin(160 * MathF.PI / 180), (rock.rotation * Vector3.forward).y, 3);
		// The tent's colour is one of three.
		Assert.Contains(tent.renderer.material.color, new[] { Color.white, new Color(1, 147 / 255f, 0), new Color(1, 60 / 255f, 60 / 255f) });
		Assert.True(Play.Find("fish").animation.IsPlaying("Dive"));
		var bird = Play.Find("bird").GetComponent<Animator>().values;
		Assert.Equal((1f, true, 1f), (bird["Speed"], bird["Jump"], bird[1]));
		Play.Tap();
		Level.Wait(3);
		var cam = level.menu.camback.transform;
		// After three seconds of running, the back camera must face the cheetah within a cosine of
		// 0.99.
		Assert.True(Cosine(cam.rotation * Vector3.forward, level.menu.cheetah.position - cam.position) > 0.99f);
	}

	static float Yaw(Transform t)
	{
		// Returns degrees about y: 0 is +z and 90 is +x.
		var forward = t.rotation * Vector3.forward;
		return MathF.Atan2(forward.x, forward.z) * 180 / MathF.PI;
	}

	static float Cosine(Vector3 a, Vector3 b)
	{
		// Only b's length divides the result, because a is always a rotated unit forward vector.
		return (a.x * b.x + a.y * b.y + a.z * b.z) / MathF.Sqrt(b.x * b.x + b.y * b.y + b.z * b.z);
	}

	[Fact]
	public void TheScreenShowsFramesPerSecondSizedTextsAndTheSplash()
	{
		Host.Reset();
		Application.recorded.Clear();
		// The splash is built without Fresh, so its frame runs on a reset host.
		Level.Splash();
		Host.Frame(Level.frame);
		var inset = Play.Find("splash").guiTexture.pixelInset;
		// The splash's height matches Screen.height, which is 480.
		Assert.Equal((480f, 468f), (inset.height, inset.width));
		Assert.Equal("LoadLevel cheetah", Application.recorded.Single());
		var menu = Play.Fresh().menu;
		Assert.Equal((26, 32), (menu.gamescore.fontSize, menu.highscore.fontSize));
		Level.Wait(0.6f);
		// After 0.6 s of 1/60 s frames, the frame counter must read 60.
		Assert.Equal(60, float.Parse(Play.Find("fps").GetComponent<TextMesh>().text), 0);
	}
}
