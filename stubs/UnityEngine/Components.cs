// Stand-in for the Unity engine's built-in components (animation, sound, camera, collider, renderer,
// GUI texts and textures): they keep the state the scripts set and read, and draw or play nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public sealed class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;

		/// <summary>Every clip played with PlayOneShot, for the host's side to read.</summary>
		[NonSerialized]
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			oneShots.Add(clip);
		}
	}

	/// <summary>
	/// Knows which clip plays. A clip given a length in lengths ends after it, and then the queued
	/// clip, if any, plays; any other clip plays until it is stopped or replaced.
	/// </summary>
	public sealed class Animation : Component
	{
		/// <summary>The clip played when the object is switched on.</summary>
		public string clip;

		public readonly Dictionary<string, float> lengths = new Dictionary<string, float>();
		string playing;
		string queued;
		float time;

		public void Play(string animation)
		{
			playing = animation;
			queued = null;
			time = 0;
		}

		public void CrossFade(string animation, float fadeLength)
		{
			Play(animation);
		}

		public void PlayQueued(string animation)
		{
			queued = animation;
		}

		public void Stop()
		{
			Play(null);
		}

		public bool IsPlaying(string name)
		{
			return playing != null && playing == name;
		}

		internal void Advance(float deltaTime)
		{
			time += deltaTime;
			if (playing != null && lengths.TryGetValue(playing, out var length) && time >= length)
			{
				Play(queued);
			}
		}
	}

	public sealed class Animator : Component
	{
		public int layerCount = 1;

		/// <summary>What the scripts set, for the host's side to read: parameters by name, weights by layer.</summary>
		[NonSerialized]
		public readonly Dictionary<object, object> values = new Dictionary<object, object>();

		public void SetLayerWeight(int layerIndex, float weight)
		{
			values[layerIndex] = weight;
		}

		public void SetFloat(string name, float value)
		{
			values[name] = value;
		}

		public void SetBool(string name, bool value)
		{
			values[name] = value;
		}
	}

	public sealed class Camera : Component
	{
		public float fieldOfView = 60;

		/// <summary>The ray from the camera through a screen point, in pixels from the bottom left.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float slope = MathF.Tan(fieldOfView * MathF.PI / 360);
			var look = new Vector3((position.x * 2 / Screen.width - 1) * slope * Screen.width / Screen.height, (position.y * 2 / Screen.height - 1) * slope, 1);
			return new Ray { origin = transform.position, direction = (transform.rotation * look).normalized };
		}
	}

	/// <summary>A box of the given size round the object's position, along the world's axes.</summary>
	public sealed class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);

		internal Vector3 Middle => transform.position;
	}

	public struct Material
	{
		public Color color;
	}

	public sealed class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public sealed class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class GUIElement : Component
	{
	}

	public sealed class GUIText : GUIElement
	{
		public string text;
		public int fontSize;
	}

	public sealed class GUITexture : GUIElement
	{
		public Rect pixelInset;
	}

	public sealed class TextMesh : Component
	{
		public string text;
	}
}
