/*
 * Loops the paws clip when Bip01 enters this trigger during play.
 */
using UnityEngine;
using System;

[System.Serializable]
public class lakecollider : MonoBehaviour
{
	public AudioClip paws;

	public virtual void Update()
	{
		// && binds before ||, so the clip stops if it plays while UpdaterScript.lakerun is false,
		// or whenever PONMenu.playing is false.
		if (this.audio.isPlaying && !UpdaterScript.lakerun || !PONMenu.playing)
		{
			this.audio.Stop();
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Bip01" && PONMenu.playing)
		{
			this.audio.volume = 1;
			this.audio.clip = this.paws;
			this.audio.loop = true;
			this.audio.Play();
		}
	}

	public virtual void Main()
	{
	}
}
