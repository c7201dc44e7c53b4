using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The host's side for the tests: a fresh game as a new process would start it.</summary>
static class Play
{
	/// <summary>An empty scene, no saved prefs, the scripts' statics at their defaults; then the level and its first frame.</summary>
	public static Level Fresh(int seed = 1)
	{
		Host.Reset();
		PlayerPrefs.DeleteAll();
		Application.recorded.Clear();
		UnityEngine.Random.seed = seed;
		foreach (var field in new[] { typeof(PONMenu), typeof(UpdaterScript) }.SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)))
		{
			field.SetValue(null, Activator.CreateInstance(field.FieldType));
		}
		var level = Level.Build();
		Host.Frame(Level.frame);
		return level;
	}

	public static GameObject[] Clones(string name)
	{
		return Host.objects.Where(g => g.name == name + "(Clone)").ToArray();
	}

	/// <summary>The object of that name made last: a clone's part rather than its prefab's.</summary>
	public static GameObject Find(string name)
	{
		return Host.objects.Last(g => g.name == name);
	}

	public static void Tap()
	{
		Level.Touch(TouchPhase.Ended, false);
	}

	/// <summary>A switched-on copy of a piece, as UpdaterScript spawns them.</summary>
	public static Transform Spawn(Transform piece, float x, float z, float yaw = 0)
	{
		var copy = (Transform) Object.Instantiate(piece, new Vector3(x, 0, z), Quaternion.Euler(0, yaw, 0));
		copy.active = true;
		return copy;
	}

	/// <summary>The runner put at z in its lane, and one frame.</summary>
	public static void Reach(Level level, float z)
	{
		var at = level.menu.transform.position;
		level.menu.transform.position = new Vector3(at.x, at.y, z);
		Host.Frame(Level.frame);
	}

	/// <summary>Frames until the run ends, two seconds at the most.</summary>
	public static void RunUntilOver()
	{
		for (int n = 0; n < 120 && PONMenu.playing; n++)
		{
			Host.Frame(Level.frame);
		}
	}
}
