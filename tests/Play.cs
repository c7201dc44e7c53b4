using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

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

	public static GameObject Find(string name)
	{
		return Host.objects.First(g => g.name == name);
	}

	public static void Tap()
	{
		Level.Touch(TouchPhase.Ended, false);
	}
}
