// Stand-in for the Unity engine's player loop, the host's side of the engine: one call of Frame
// advances the scene by one frame. Written from what the scripts expect of their host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		internal static double now;
		internal static readonly List<(MonoBehaviour who, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static int frame;

		sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public double due;
		}

		/// <summary>Every object in the scene, in the order it was made.</summary>
		public static IReadOnlyList<GameObject> objects => GameObject.scene;

		/// <summary>Empties the scene, as loading a level does; saved preferences stay.</summary>
		public static void Reset()
		{
			GameObject.scene.Clear();
			routines.Clear();
			invokes.Clear();
			doomed.Clear();
			touching.Clear();
			Input.touches.Clear();
			Input.keysDown.Clear();
		}

		/// <summary>
		/// One frame of deltaTime seconds: Start (after Awake) for scripts not yet started, then
		/// Update, LateUpdate, due coroutines, due Invokes, animations, OnTriggerEnter for colliders
		/// that began to overlap, and last the removal of destroyed objects. This frame's touches and
		/// keys are cleared after it. Only scripts on objects that are on get calls.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			now += deltaTime;
			frame++;
			var scripts = Live<MonoBehaviour>();
			foreach (var script in scripts.Where(s => !s.started))
			{
				script.started = true;
				Send(script, "Awake");
				Send(script, "Start");
			}
			foreach (var message in new[] { "Update", "LateUpdate" })
			{
				foreach (var script in scripts.Where(s => s.gameObject.activeInHierarchy))
				{
					Send(script, message);
				}
			}
			foreach (var routine in routines.ToArray())
			{
				if (!routine.owner.gameObject.activeInHierarchy || (routine.frame < frame && now >= routine.due - 1e-6 && !Advance(routine)))
				{
					routines.Remove(routine);
				}
			}
			foreach (var call in invokes.Where(i => now >= i.due - 1e-6).ToArray())
			{
				invokes.Remove(call);
				Send(call.who, call.method);
			}
			foreach (var animation in Live<Animation>())
			{
				animation.Advance(deltaTime);
			}
			Triggers();
			foreach (var gone in doomed.ToArray())
			{
				Remove(gone);
			}
			doomed.Clear();
			Input.touches.Clear();
			Input.keysDown.Clear();
		}

		internal static List<T> Live<T>()
		{
			return GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToList();
		}

		internal static void Run(MonoBehaviour owner, IEnumerator steps)
		{
			var routine = new Routine { owner = owner, steps = steps };
			if (Advance(routine))
			{
				routines.Add(routine);
			}
		}

		/// <summary>Runs a routine to its next yield: null waits a frame, WaitForSeconds its time.</summary>
		static bool Advance(Routine routine)
		{
			if (!routine.steps.MoveNext())
			{
				return false;
			}
			routine.frame = frame;
			routine.due = routine.steps.Current is WaitForSeconds wait ? now + wait.seconds : 0;
			return true;
		}

		/// <summary>Calls the script's method of that name, if it has one; an IEnumerator it returns runs as a coroutine.</summary>
		static void Send(MonoBehaviour script, string message, params object[] args)
		{
			var method = script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method == null)
			{
				return;
			}
			try
			{
				if (method.Invoke(script, args) is IEnumerator steps)
				{
					Run(script, steps);
				}
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		static void Triggers()
		{
			var boxes = Live<Collider>().Where(c => c.enabled).ToList();
			var overlaps = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++)
			{
				for (int j = i + 1; j < boxes.Count; j++)
				{
					var pair = (boxes[i], boxes[j]);
					if ((boxes[i].isTrigger || boxes[j].isTrigger) && Overlap(boxes[i], boxes[j]))
					{
						overlaps.Add(pair);
					}
				}
			}
			var entered = overlaps.Except(touching).ToList();
			touching = overlaps;
			foreach (var (a, b) in entered)
			{
				Enter(a, b);
				Enter(b, a);
			}
		}

		static void Enter(Collider self, Collider other)
		{
			foreach (var script in self.gameObject.components.OfType<MonoBehaviour>().ToArray())
			{
				if (self.gameObject.activeInHierarchy)
				{
					Send(script, "OnTriggerEnter", other);
				}
			}
		}

		static bool Overlap(Collider a, Collider b)
		{
			for (int axis = 0; axis < 3; axis++)
			{
				if (Math.Abs(a.Middle[axis] - b.Middle[axis]) >= (a.size[axis] + b.size[axis]) / 2)
				{
					return false;
				}
			}
			return true;
		}

		static void Remove(GameObject gone)
		{
			gone.transform.parent?.children.Remove(gone.transform);
			foreach (var child in gone.transform.children.ToArray())
			{
				Remove(child.gameObject);
			}
			gone.destroyed = true;
			GameObject.scene.Remove(gone);
		}
	}
}
