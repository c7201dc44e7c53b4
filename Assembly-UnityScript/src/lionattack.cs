/*
 * When Bip01 enters this trigger during play, it plays the attack sound and starts the lion's
 * Attack_Start animation, with Eat queued to follow.
 */
using UnityEngine;
using System;

[System.Serializable]
public class lionattack : MonoBehaviour
{
	public Transform lion;
	public AudioClip attack;

	public virtual void OnTriggerEnter(Collider other)
	{
		Debug.Log("TRIGGER " + this.gameObject.name + " with " + other.gameObject.name);
		if (other.gameObject.name == "Bip01" && PONMenu.playing)
		{
			this.audio.volume = 1;
			this.audio.PlayOneShot(this.attack);
			lion.animation.Play("Attack_Start");
			lion.animation.PlayQueued("Eat");
		}
	}

	public virtual void Main()
	{
	}
}
