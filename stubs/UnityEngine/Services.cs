// Stand-in for the Unity engine's static services (time, random numbers, input, screen, saved
// preferences, application, lighting, ray casts) and for the Android activity, which here is a plain
// stand-in for the ad launch: it records the call and nothing else. Fields the host's side sets or
// reads are marked so.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
	}

	public static class Random
	{
		static System.Random numbers = new System.Random();

		/// <summary>Host's side: restarts the sequence from a seed.</summary>
		public static int seed
		{
			set => numbers = new System.Random(value);
		}

		/// <summary>A whole number from min up to, but not including, max.</summary>
		public static int Range(int min, int max)
		{
			return numbers.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public enum TouchPhase
	{
		Began,
		Ended,
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum KeyCode
	{
		Escape,
	}

	/// <summary>Host's side: touches and keys are set for one frame and cleared after it.</summary>
	public static class Input
	{
		public static readonly List<Touch> touches = new List<Touch>();
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static int touchCount => touches.Count;

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}
	}

	/// <summary>Host's side: the screen's size in pixels.</summary>
	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	/// <summary>Saved for as long as the process lives.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			return saved.TryGetValue(key, out var value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			saved[key] = value;
		}

		public static void DeleteAll()
		{
			saved.Clear();
		}
	}

	/// <summary>Opens, quits and loads nothing: each call is recorded for the host's side.</summary>
	public static class Application
	{
		public static readonly List<string> recorded = new List<string>();

		public static void OpenURL(string url)
		{
			recorded.Add("OpenURL " + url);
		}

		public static void Quit()
		{
			recorded.Add("Quit");
		}

		public static void LoadLevel(string name)
		{
			recorded.Add("LoadLevel " + name);
		}
	}

	public static class RenderSettings
	{
		public static Color ambientLight;
	}

	public static class Physics
	{
		/// <summary>The nearest switched-on collider that the ray meets within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			foreach (var box in Host.Live<Collider>().Where(c => c.enabled))
			{
				float near = 0, far = maxDistance;
				for (int axis = 0; axis < 3 && near <= far; axis++)
				{
					float start = ray.origin[axis], step = ray.direction[axis], low = box.Middle[axis] - box.size[axis] / 2, high = low + box.size[axis];
					if (step == 0)
					{
						far = start < low || start > high ? -1 : far;
						continue;
					}
					float a = (low - start) / step, b = (high - start) / step;
					near = Math.Max(near, Math.Min(a, b));
					far = Math.Min(far, Math.Max(a, b));
				}
				if (near <= far)
				{
					maxDistance = near;
					hitInfo.transform = box.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	/// <summary>Stand-in for an object of the Android activity: records each call; there is no Java reference to release.</summary>
	public class AndroidJavaObject : IDisposable
	{
		readonly string name;

		public AndroidJavaObject(string name)
		{
			this.name = name;
		}

		public void Call(string methodName)
		{
			Application.recorded.Add(name + "." + methodName);
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}

		public T GetStatic<T>(string fieldName)
		{
			return (T) (object) new AndroidJavaObject(fieldName);
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenuAttribute : Attribute
	{
		public AddComponentMenuAttribute(string menuName)
		{
		}
	}
}
