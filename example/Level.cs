// The host's part of the "cheetah" level: lays out the objects that the scripts expect, as the
// engine's scene would, with the game's own scripts and blank placeholders for the art (plain objects,
// boxes for colliders, named clips with no sound).
using System;
using UnityEngine;

/// <summary>
/// Builds the cheetah level in code: Build lays every object and wires the scripts' fields, Wait
/// and Touch drive frames and input, and Lane and Attack do what a swipe would.
/// </summary>
public sealed class Level
{
	/// <summary>A frame lasts a sixtieth of a second.</summary>
	public const float frame = 1 / 60f;

	public PONMenu menu;
	public UpdaterScript updater;
	public Transform bip01;

	/// <summary>
	/// The player's root: cheetahouter, the cheetah and both following cameras hang under it, so
	/// moving it in Lane carries them all.
	/// </summary>
	GameObject runner;
	Transform outer;
	Transform cheetah;
	Camera camback;
	GUIText gamecoin;

	public static Level Build()
	{
		var level = new Level();
		level.Lay();
		return level;
	}

	/// <summary>The splash screen, the first level: it loads "cheetah" when it starts.</summary>
	public static void Splash()
	{
		var splash = new GameObject("splash");
		splash.AddComponent<GUITexture>();
		splash.AddComponent<splash>();
	}

	/// <summary>Time passing, frame by frame.</summary>
	public static void Wait(float seconds)
	{
		// Only whole frames run, and a half rounds to even: 0.5 s gives 30 frames and 2 * frame
		// gives 2, while anything under half a frame, zero or negative gives none.
		for (int n = (int) Math.Round(seconds / frame); n > 0; n--)
		{
			Host.Frame(frame);
		}
	}

	/// <summary>One finger on the screen for a frame, then a frame with none. The buttons sit in the middle of their cameras.</summary>
	public static void Touch(TouchPhase phase, bool onButton)
	{
		// At the screen centre this camera's ray runs straight along its forward axis, where rate
		// and gohome sit 3 ahead of homecam and overcam; (20, 20) lies near the bottom-left corner
		// instead.
		var position = onButton ? new Vector2(Screen.width / 2, Screen.height / 2) : new Vector2(20, 20);
		// Host.Frame clears the touches after the first frame, so the second of the two frames
		// sees no finger.
		Input.touches.Add(new Touch { phase = phase, position = position });
		Wait(2 * frame);
	}

	/// <summary>What a swipe does in the game: the runner moves to the lane at x.</summary>
	public void Lane(float x)
	{
		var at = runner.transform.position;
		runner.transform.position = new Vector3(x, at.y, at.z);
	}

	/// <summary>What a swipe up does in the game: the cheetah attacks, then runs on.</summary>
	public void Attack()
	{
		// Lay gives myAttack 0.6 s, so after 36 frames the Animation ends it and plays the queued
		// Run; PlayQueued must follow Play, since Play clears the queue.
		cheetah.animation.Play("myAttack");
		cheetah.animation.PlayQueued("Run");
	}

	void Lay()
	{
		RenderSettings.ambientLight = Color.white;
		runner = Make("runner");
		// UpdaterScript starts first: it writes "0" to the texts that PONMenu then sets to "Score: 0".
		updater = runner.AddComponent<UpdaterScript>();
		menu = runner.AddComponent<PONMenu>();
		runner.AddComponent<AudioSource>();
		// Make sets local positions, so with cheetahouter and the cheetah at the runner's origin,
		// Bip01 stands 0.5 above the runner.
		outer = Make("cheetahouter", runner.transform).transform;
		outer.gameObject.AddComponent<Animation>();
		cheetah = Make("cheetah", outer).transform;
		cheetah.gameObject.AddComponent<Animation>().lengths["myAttack"] = 0.6f;
		bip01 = Make("Bip01", cheetah, 0, 0.5f).transform;
		// The cheetah's body is solid, and a pair of boxes counts only if one of them is a
		// trigger; boxes are centred and axis-aligned, so against a 1.5-wide obstacle they meet on
		// x only while the centres are under (0.8 + 1.5) / 2 = 1.15 apart, and a lane 2 away
		// misses.
		Box(bip01.gameObject, 0.8f, 1, 1.5f, false);
		var camfront = NewCamera("camfront", runner.transform, 0, 2, 6);
		camfront.transform.localRotation = Quaternion.Euler(0, 180, 0);
		camback = NewCamera("camback", runner.transform, 0, 3, -6);
		camback.gameObject.AddComponent<SmoothLookAt>().target = cheetah;
		var panel = Make("menu");
		var gamegui = Make("gamegui");
		var gameovergui = Make("gameovergui");
		// Also kept in a field, because Prefabs gives this same GUIText to coinpick; copies keep
		// it, since it lies outside the copied coin.
		gamecoin = Text<scoresize>("gamecoin", gamegui);
		var homecam = NewCamera("homecam", null, 0, 100, 0);
		var overcam = NewCamera("overcam", null, 0, 200, 0);
		Box(Make("rate", homecam.transform, 0, 0, 3), 2, 1, 0.2f, false);
		var gohome = Make("gohome", overcam.transform, 0, 0, 3);
		Box(gohome, 2, 1, 0.2f, false);
		var t1 = Tutorial("t1");
		var t2 = Tutorial("t2");
		t1.GetComponent<tutorialscript>().t2 = t2.GetComponent<tutorialscript>().t2 = t2.guiTexture;
		menu.camfront = camfront;
		menu.camback = camback;
		menu.t1 = t1.guiTexture;
		menu.t2 = t2.guiTexture;
		menu.cheetah = cheetah;
		menu.cheetahouter = outer;
		menu.highscore = Text<textsize>("highscore", panel);
		menu.totalcoin = Text<scoresize>("totalcoin", panel);
		// PONMenu and UpdaterScript share one GUIText here, as they do for gamecoin below, so
		// whichever writes last is what shows.
		menu.gamescore = updater.guiscore = Text<scoresize>("gamescore", gamegui);
		menu.gamecoin = updater.coinscore = gamecoin;
		menu.goscore = Text<scoresize>("goscore", gameovergui);
		menu.gocoin = Text<scoresize>("gocoin", gameovergui);
		menu.hstitle = Text<textsize>("hstitle", gameovergui);
		menu.hstitle.active = false;
		menu.menu = panel.transform;
		menu.gamegui = gamegui.transform;
		menu.gameovergui = gameovergui.transform;
		menu.gohome = gohome.AddComponent<TextMesh>();
		menu.s0 = Clip("s0");
		menu.s1 = Clip("s1");
		menu.cheer = Clip("cheer");
		var controls = Make("controls");
		var buttons = controls.AddComponent<touchlistener>();
		buttons.cam = overcam;
		buttons.cam1 = homecam;
		controls.AddComponent<backButton>().sound = Clip("back");
		controls.AddComponent<AudioSource>();
		var fps = Make("fps");
		fps.AddComponent<fps>().bv = fps.AddComponent<TextMesh>();
		Make("logo").AddComponent<SimpleObjectRotation>();
		var bird = Make("bird");
		bird.AddComponent<Animator>().layerCount = 2;
		bird.AddComponent<myanim>();
		for (int i = 0; i < 2; i++)
		{
			Make("ground" + i, null, -125, 0, 250 * i).AddComponent<infin>().player = runner.transform;
		}
		// Prefabs needs updater and gamecoin set above, and Segments needs camback and runner.
		Prefabs();
		Segments();
	}

	/// <summary>The pieces UpdaterScript spawns: off, until a script switches their copy on.</summary>
	void Prefabs()
	{
		// blood is one template shared by the trap and the arrow; its drop child is copied along
		// with it.
		var blood = Prefab("blood");
		blood.gameObject.AddComponent<TimedObjectDestructor>().detachChildren = true;
		Make("drop", blood);
		var rock = Obstacle<obstaclecollider>("o1");
		rock.gameObject.AddComponent<rockrotate>();
		updater.o1 = rock;
		updater.o2 = Obstacle<obstaclecollider>("o2");
		updater.o3 = Obstacle<obstaclecollider>("o3");
		updater.o4 = Obstacle<trapcollider>("o4");
		updater.o4.gameObject.AddComponent<Animation>();
		updater.o4.gameObject.GetComponent<trapcollider>().blood = blood;
		updater.o5 = Obstacle<tigercollider>("o5");
		updater.o5.gameObject.AddComponent<Animation>();
		updater.o6 = Obstacle<gorillacollider>("o6");
		updater.o7 = Pit("o7", "pit");
		updater.o8 = Pit("o8", "pit");
		updater.o9 = Obstacle<lioncollider>("o9");
		updater.o9.gameObject.AddComponent<Animation>().lengths["Attack_Start"] = 1;
		// lionzone rides on the lion: its 2-deep box is centred 6 ahead on z, spanning 5 to 7,
		// clear of the lion's own box at -0.5 to 0.5.
		var lionzone = Make("lionzone", updater.o9, 0, 0, 6);
		Box(lionzone, 2, 2, 2, true);
		lionzone.AddComponent<AudioSource>();
		var attack = lionzone.AddComponent<lionattack>();
		// Instantiate points fields that lead into the copied object at the copy, so a spawned
		// lionzone's lion is its own spawned lion, and the same holds for the cave field of a
		// copied Exit.
		attack.lion = updater.o9;
		attack.attack = Clip("roar");
		updater.o10 = Pit("o10", "border");
		updater.o11 = Obstacle<obstaclecollider>("o11");
		updater.o11.gameObject.AddComponent<FS_rotateThis>();
		updater.o12 = Obstacle<obstaclecollider>("o12");
		var arrow = Obstacle<arrowcollider>("o13");
		arrow.gameObject.AddComponent<arrow>();
		arrow.gameObject.GetComponent<arrowcollider>().blood = blood;
		updater.o13 = arrow;
		updater.o14 = Obstacle<obstaclecollider>("o14");
		updater.o15 = Obstacle<obstaclecollider>("o15");
		updater.o16 = Obstacle<obstaclecollider>("o16");
		updater.o17 = Obstacle<obstaclecollider>("o17");
		foreach (var tent in new[] { updater.o14, updater.o15, updater.o16 })
		{
			tent.gameObject.AddComponent<Renderer>();
			tent.gameObject.AddComponent<tent>();
		}
		updater.c1 = Obstacle<obstaclecollider>("c1");
		updater.c2 = Obstacle<obstaclecollider>("c2");
		updater.oWater = Prefab("oWater");
		updater.oWater.gameObject.AddComponent<killwater>().player = runner.transform;
		var fish = Make("fish", updater.oWater);
		fish.AddComponent<Animation>();
		fish.AddComponent<animationscript>();
		updater.bridge = Prefab("bridge");
		updater.bridge.gameObject.AddComponent<killob>().player = runner.transform;
		updater.cave = Prefab("cave");
		// Entrance sits at the cave's start and Exit 60 further on z; both are 20 wide, so they
		// cover every lane from x -10 to 10.
		var entrance = Make("Entrance", updater.cave);
		Box(entrance, 20, 10, 2, true);
		entrance.AddComponent<AudioSource>();
		entrance.AddComponent<caveentrance>().paws = Clip("paws");
		var exit = Make("Exit", updater.cave, 0, 0, 60);
		Box(exit, 20, 10, 2, true);
		exit.AddComponent<killcave>().cave = updater.cave.gameObject;
		var meat = Prefab("builtCoin0");
		// A 1-wide coin meets the 0.8-wide body only while the centres are under 0.9 apart on x,
		// so it is taken only in its own lane.
		Box(meat.gameObject, 1, 1, 1, true);
		meat.gameObject.AddComponent<AudioSource>();
		meat.gameObject.AddComponent<Renderer>();
		var pick = meat.gameObject.AddComponent<coinpick>();
		pick.a = Clip("meat");
		pick.coinscore = gamecoin;
		meat.gameObject.AddComponent<coinrotation>();
		meat.gameObject.AddComponent<killob>().player = runner.transform;
		updater.builtCoin0 = meat;
	}

	/// <summary>
	/// Ground segments 250 long, laid from their corner at x -125: plain (1, 2), lake (3, laid 20
	/// lower, so its parts stand 20 higher), arrow (4) and tent (5) stretches; the level's first
	/// segment is a plain one at z 0.
	/// </summary>
	void Segments()
	{
		// The last loop gives every entrance's infiniteterrain the roots of kinds 1 to 5, which
		// start inactive and serve as templates; kind 0, the active "segment", is the level's
		// first stretch.
		var kinds = new Transform[6];
		var grounds = new infiniteterrain[6];
		for (int kind = 0; kind < 6; kind++)
		{
			var root = Make(kind == 0 ? "segment" : "terrain" + kind, null, -125, 0, 0, kind == 0);
			root.AddComponent<killterrain>().player = runner.transform;
			float y = kind == 3 ? 20 : 0;
			grounds[kind] = Trigger(root, kind == 4 ? "t4entrance" : kind == 5 ? "t5entrance" : "entrance", y, 5).AddComponent<infiniteterrain>();
			grounds[kind].cam = camback;
			kinds[kind] = root.transform;
			if (kind == 3)
			{
				Trigger(root, "lakeentrance", y, 20).AddComponent<lakeentrance>();
				var lake = Trigger(root, "lake", y, 125);
				// The lake box is stretched to 200 deep, spanning z 25 to 225, so it stays clear
				// of lakeentrance at 19 to 21 and lakeexit at 234 to 236.
				lake.collider.size = new Vector3(20, 10, 200);
				lake.AddComponent<AudioSource>();
				lake.AddComponent<lakecollider>().paws = Clip("paws");
				Trigger(root, "lakeexit", y, 235).AddComponent<lakeexit>();
			}
			else if (kind == 4)
			{
				Trigger(root, "arrowentrance", y, 20).AddComponent<arrowentrance>();
				Trigger(root, "arrowexit", y, 235).AddComponent<arrowexit>().cam = camback;
			}
			else if (kind == 5)
			{
				Trigger(root, "tententrance", y, 20).AddComponent<tententrance>();
				Trigger(root, "tentexit", y, 230).AddComponent<tentexit>();
				Trigger(root, "tentout", y, 240).AddComponent<tentout>().cam = camback;
			}
		}
		foreach (var ground in grounds)
		{
			// When a root is copied, the field naming its own kind is remapped to the copy,
			// because Instantiate remaps references into the original; the other four still name
			// the templates.
			ground.terrain1 = kinds[1];
			ground.terrain2 = kinds[2];
			ground.terrain3 = kinds[3];
			ground.terrain4 = kinds[4];
			ground.terrain5 = kinds[5];
		}
	}

	GameObject Trigger(GameObject segment, string name, float y, float z)
	{
		// Local x 125 puts the box at world x 0 under a root at x -125; at 20 wide it spans x -10
		// to 10, and at 2 deep it spans z - 1 to z + 1.
		var part = Make(name, segment.transform, 125, y, z);
		Box(part, 20, 10, 2, true);
		return part;
	}

	/// <summary>An obstacle: a trigger box with its collider script, its sound and killob.</summary>
	Transform Obstacle<T>(string name) where T : MonoBehaviour, new()
	{
		var piece = Prefab(name);
		var go = piece.gameObject;
		Box(go, 1.5f, 2, 1, true);
		go.AddComponent<AudioSource>();
		go.AddComponent<killob>().player = runner.transform;
		var script = go.AddComponent<T>();
		// Each known collider script is filled here, and any other T gets only the box, sound and
		// killob; thisAnimal is piece, so it is remapped to the copy, while player and the cheetah
		// stay shared.
		switch (script)
		{
			case obstaclecollider s: (s.crySound, s.hitSound, s.Cheetah, s.cheetahouter) = (Clip("cry"), Clip("hit"), cheetah, outer); break;
			case trapcollider s: (s.crySound, s.hitSound, s.Cheetah, s.cheetahouter) = (Clip("cry"), Clip("hit"), cheetah, outer); break;
			case arrowcollider s: (s.crySound, s.hitSound, s.Cheetah, s.cheetahouter, s.outer, s.cam) = (Clip("cry"), Clip("hit"), cheetah, outer, outer, camback); break;
			case tigercollider s: (s.killSound, s.kickSound, s.cheetah, s.cheetahouter, s.player, s.thisAnimal) = (Clip("kill"), Clip("kick"), cheetah, outer, runner.transform, piece); break;
			case lioncollider s: (s.crySound, s.kickSound, s.cheetah, s.cheetahouter, s.player, s.thisAnimal) = (Clip("cry"), Clip("kick"), cheetah, outer, runner.transform, piece); break;
			case gorillacollider s: (s.hit, s.cry, s.cheetah, s.cheetahouter, s.thisAnimal) = (Clip("hit"), Clip("cry"), cheetah, outer, piece); break;
		}
		if (script is tigercollider || script is lioncollider || script is gorillacollider)
		{
			go.AddComponent<animalrun>();
		}
		return piece;
	}

	/// <summary>A pit or water border: the trigger is a child named for pitcollider's sound rule.</summary>
	Transform Pit(string name, string hole)
	{
		var piece = Prefab(name);
		piece.gameObject.AddComponent<killob>().player = runner.transform;
		// The piece has no collider of its own: the hole child holds the trigger and pitcollider
		// and moves with the piece's copy.
		var pit = Make(hole, piece);
		Box(pit, 1.5f, 2, 2, true);
		pit.AddComponent<AudioSource>();
		var script = pit.AddComponent<pitcollider>();
		(script.blum, script.Cheetah, script.cheetahouter, script.cam) = (Clip("blum"), cheetah, outer, camback.transform);
		return piece;
	}

	GameObject Tutorial(string name)
	{
		// The panel stays off until a script switches it on; switching it on plays the default
		// tutorial clip, which ends after 3 s.
		var panel = Make(name, null, 0, 0, 0, false);
		panel.AddComponent<GUITexture>();
		var clip = panel.AddComponent<Animation>();
		clip.clip = "tutorial";
		clip.lengths["tutorial"] = 3;
		panel.AddComponent<tutorialscript>().me = panel.guiTexture;
		return panel;
	}

	static Camera NewCamera(string name, Transform parent, float x, float y, float z)
	{
		var go = Make(name, parent, x, y, z);
		go.AddComponent<Animation>();
		return go.AddComponent<Camera>();
	}

	static GUIText Text<TSize>(string name, GameObject panel) where TSize : MonoBehaviour, new()
	{
		var go = Make(name, panel.transform);
		go.AddComponent<TSize>();
		return go.AddComponent<GUIText>();
	}

	static Transform Prefab(string name)
	{
		return Make(name, null, 0, 0, 0, false).transform;
	}

	/// <summary>
	/// The parent is set first, while the new object sits at the origin, so the x, y and z that
	/// follow count from the parent.
	/// </summary>
	static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0, bool active = true)
	{
		var go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		go.active = active;
		return go;
	}

	static void Box(GameObject go, float x, float y, float z, bool trigger)
	{
		// This is a box of full size x by y by z centred on the object; OnTriggerEnter fires when
		// two boxes begin to overlap and at least one is a trigger.
		var box = go.AddComponent<Collider>();
		box.size = new Vector3(x, y, z);
		box.isTrigger = trigger;
	}

	static AudioClip Clip(string name)
	{
		// Each call makes a new clip that carries only its name, so two calls with one name give
		// distinct clips.
		return new AudioClip { name = name };
	}
}
