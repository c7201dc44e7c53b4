/*
 * Ends play when Bip01 hits this obstacle while PONMenu.playing is set: hit and cry sounds play,
 * PONMenu.playing and first are cleared, and a set Cheetah crossfades to Eat while cheetahouter
 * plays die. UpdaterScript.carSpeed is left unchanged.
 */
using UnityEngine;
using System;

[System.Serializable]
public class obstaclecollider : MonoBehaviour
{
	public AudioClip crySound;
	public AudioClip hitSound;
	public Transform Cheetah;
	public Transform cheetahouter;

	public virtual void OnTriggerEnter(Collider other)
	{
		Debug.Log("TRIGGER " + this.gameObject.name + " with " + other.gameObject.name);
		if (other.gameObject.name == "Bip01" && PONMenu.playing)
		{
			this.audio.volume = 1;
			this.audio.PlayOneShot(this.hitSound);
			this.audio.PlayOneShot(this.crySound);
			PONMenu.playing = false;
			PONMenu.first = false;
			if (this.Cheetah != null)
			{
				Cheetah.animation.CrossFade("Eat", 1);
				cheetahouter.animation.Play("die");
			}
		}
	}

	public virtual void Main()
	{
	}
}
