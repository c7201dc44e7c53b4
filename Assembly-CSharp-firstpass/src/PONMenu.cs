/*
 * Runs the home, play and game-over flow of a runner game by switching cameras, music, GUI panels
 * and animations. Start shows the home view and music, and after 3.5 seconds shows the menu, but
 * only when a nonzero high score is stored. Each Update shows the game-over screen on the frame
 * playing turns false away from home. While the static backhomeswitch flag is true, Update resets
 * everything to home and saves scores. A single-finger tap at home starts a run. The static flags
 * and UpdaterScript's static fields carry state to and from other scripts.
 */
using System;
[Serializable]
public class PONMenu : UnityEngine.MonoBehaviour
{
	public UnityEngine.Camera camfront;

	public UnityEngine.Camera camback;

	[NonSerialized]
	public static bool first;

	[NonSerialized]
	public static bool playing;

	[NonSerialized]
	public static bool clearing;

	[NonSerialized]
	public static bool home;

	[NonSerialized]
	public static bool backhomeswitch;

	public UnityEngine.GUITexture t1;

	public UnityEngine.GUITexture t2;

	private UnityEngine.Transform thisTransform;

	public UnityEngine.Transform cheetah;

	public UnityEngine.Transform cheetahouter;

	public UnityEngine.GUIText highscore;

	public UnityEngine.GUIText totalcoin;

	public UnityEngine.GUIText gamescore;

	public UnityEngine.GUIText gamecoin;

	public UnityEngine.GUIText goscore;

	public UnityEngine.GUIText gocoin;

	public UnityEngine.GUIText hstitle;

	public bool temp;

	[NonSerialized]
	public static float speed;

	[NonSerialized]
	public static float speedbackup;

	[NonSerialized]
	public static float obstaclespeed;

	[NonSerialized]
	public static float obstaclespeedbackup;

	public UnityEngine.Transform menu;

	public UnityEngine.Transform gamegui;

	public UnityEngine.Transform gameovergui;

	public UnityEngine.GameObject copy;

	/// <summary>
	/// The value playing had after the previous Update, used to spot the frame on which playing
	/// changes.
	/// </summary>
	public bool previousstatus;

	public UnityEngine.TextMesh gohome;

	public UnityEngine.AudioClip s0;

	public UnityEngine.AudioClip s1;

	public UnityEngine.AudioClip cheer;

	public float volume;

	/// <summary>
	/// Waits two seconds, then swaps to the back camera and plays its rotate animation, but only if
	/// a run is still in progress.
	/// </summary>
	public virtual System.Collections.IEnumerator switchcam()
	{
		yield return new UnityEngine.WaitForSeconds(2f);
		if (playing)
		{
			camfront.active = false;
			camback.active = true;
			camback.animation.Play("rotate");
		}
	}

	/// <summary>
	/// Steps the transform from startPos to endPos, once per frame; with time 2 at 60 fps, i grows
	/// by about 0.0083 a frame and reaches 1 after about 120 frames.
	/// </summary>
	public virtual System.Collections.IEnumerator MoveObject(
		UnityEngine.Transform thisTransform,
		UnityEngine.Vector3 startPos,
		UnityEngine.Vector3 endPos,
		float time)
	{
		var i = 0f;
		var rate = 1.0f / time;
		while (i < 1.0)
		{
			i += UnityEngine.Time.deltaTime * rate;
			thisTransform.position = UnityEngine.Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}

	public virtual void RorateObject(UnityEngine.Transform thisTransform, UnityEngine.Vector3 startPos, UnityEngine.Vector3 endPos, float time)
	{
		var i = 0f;
		var rate = 1.0f / time;
		while (i < 1.0)
		{
			i += UnityEngine.Time.deltaTime * rate;
		}
	}

	/// <summary>
	/// Waits 3.5 seconds, then fills and shows the menu only if still home and a nonzero high score
	/// is stored, so before any high score is saved the menu stays hidden.
	/// </summary>
	public virtual System.Collections.IEnumerator showmenu()
	{
		yield return new UnityEngine.WaitForSeconds(3.5f);
		if (home && UnityEngine.PlayerPrefs.GetInt("High_Score", 0) != 0)
		{
			menu.active = true;
			highscore.text = string.Empty + UnityEngine.PlayerPrefs.GetInt("High_Score", 0) + string.Empty;
			totalcoin.text = "MEAT :" + UnityEngine.PlayerPrefs.GetInt("Total_Coin", 0) + string.Empty;
		}
	}

	public virtual void Start()
	{
		temp = true;
		audio.volume = 0.2f;
		audio.clip = s0;
		audio.loop = true;
		audio.Play();
		copy = gameObject;
		gohome.active = false;
		cheetah.animation.Play("Idle");
		menu.active = false;
		StartCoroutine(showmenu());
		gamegui.active = false;
		gameovergui.active = false;
		obstaclespeed = 15f;
		playing = false;
		first = false;
		previousstatus = playing;
		camfront.active = true;
		camfront.animation.Play("camfrontstart");
		camback.active = false;
		home = true;
		UpdaterScript.water = false;
		speedbackup = 15f;
		gamescore.text = "Score: 0";
		gamecoin.text = "Meat: 0";
	}

	public virtual void Update()
	{
		clearing = false;
		// Fires once, when playing has just gone from true to false while not home.
		if (!playing && !home && playing != previousstatus)
		{
			UnityEngine.Debug.Log("gameover");
			gameovergui.active = true;
			gohome.active = true;
			goscore.text = "Score :" + UpdaterScript.score;
			gocoin.text = "Meat :" + UpdaterScript.coincount;
			// This runs before the return-home branch saves the score, so a score above the stored
			// best still shows the high-score title and plays the cheer here.
			if (UpdaterScript.score > UnityEngine.PlayerPrefs.GetInt("High_Score", 0))
			{
				hstitle.active = true;
				audio.PlayOneShot(cheer);
			}
			previousstatus = playing;
		}
		previousstatus = playing;
		// Return-home reset: restores home music, the camera, the positions and UpdaterScript's
		// flags, then saves this run's results.
		if (backhomeswitch)
		{
			audio.Stop();
			audio.volume = 0.2f;
			audio.clip = s0;
			audio.loop = true;
			audio.Play();
			cheetahouter.animation.Stop();
			cheetahouter.eulerAngles = new UnityEngine.Vector3(0, 0, 0);
			UnityEngine.RenderSettings.ambientLight = UnityEngine.Color.white;
			gohome.active = false;
			UpdaterScript.caverun = false;
			UpdaterScript.caveon = false;
			UpdaterScript.lakerun = false;
			UpdaterScript.lakeon = false;
			UpdaterScript.arrowrun = false;
			UpdaterScript.arrowon = false;
			UpdaterScript.arrowrunning = false;
			UpdaterScript.tentrun = false;
			UpdaterScript.tenton = false;
			UpdaterScript.tentrunning = false;
			camback.fieldOfView = 60;
			clearing = true;
			playing = false;
			backhomeswitch = false;
			copy.transform.position = new UnityEngine.Vector3(0, 0, 0);
			cheetah.transform.position = new UnityEngine.Vector3(0, 0, 0);
			cheetahouter.transform.position = new UnityEngine.Vector3(0, 0, 0);
			speed = 0;
			cheetah.animation.Play("Idle");
			camfront.active = true;
			camback.active = false;
			camfront.animation.Play("camfrontstart");
			StartCoroutine(showmenu());
			first = false;
			home = true;
			gamegui.active = false;
			gameovergui.active = false;
			gamescore.text = "Score: 0";
			gamecoin.text = "Meat: 0";
			hstitle.active = false;
			// Scores are saved only here, not at game over; Total_Coin gains this run's meat, and
			// High_Score changes only when strictly beaten.
			UnityEngine.PlayerPrefs.SetInt("This_Score", UpdaterScript.score);
			UnityEngine.PlayerPrefs.SetInt("This_Coin_Score", UpdaterScript.coincount);
			UnityEngine.PlayerPrefs.SetInt("Total_Coin", UnityEngine.PlayerPrefs.GetInt("Total_Coin", 0) + UpdaterScript.coincount);
			if (UpdaterScript.score > UnityEngine.PlayerPrefs.GetInt("High_Score", 0))
			{
				UnityEngine.PlayerPrefs.SetInt("High_Score", UpdaterScript.score);
			}
			// Asks the current Android activity to run its Launch method each time the player
			// returns home, then releases both Java references.
			UnityEngine.AndroidJavaClass adClass = new UnityEngine.AndroidJavaClass("com.unity3d.player.UnityPlayer");
			UnityEngine.AndroidJavaObject adActivity = adClass.GetStatic<UnityEngine.AndroidJavaObject>("currentActivity");
			adActivity.Call("Launch");
			adActivity.Dispose();
			adClass.Dispose();
		}
		if (UnityEngine.Input.touchCount == 1)
		{
			// A run starts when the touch is released, with exactly one finger down, while home
			// and before a run has begun.
			if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Ended && home && !first)
			{
				audio.volume = 0.2f;
				audio.Stop();
				audio.clip = s1;
				audio.loop = true;
				audio.Play();
				StartCoroutine(switchcam());
				t1.active = true;
				t2.active = false;
				temp = false;
				menu.active = false;
				gamegui.active = true;
				gameovergui.active = false;
				cheetah.transform.animation.Stop();
				cheetah.transform.animation.Play("Run");
				playing = true;
				// copy is this same game object (set in Start), so x and z return to zero while
				// height is kept.
				copy.transform.position = new UnityEngine.Vector3(0, transform.position.y, 0);
				speed = speedbackup;
				UpdaterScript.score = 0;
				UpdaterScript.coincount = 0;
				goscore.text = 0 + string.Empty;
				gocoin.text = 0 + string.Empty;
				first = true;
				home = false;
				clearing = true;
			}
		}
		if (first && playing)
		{
			// Moves forward by speed units per second, scaled by frame time, only while a run is
			// active.
			transform.Translate(UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * speed);
		}
	}

	public virtual void Main()
	{
	}
}
