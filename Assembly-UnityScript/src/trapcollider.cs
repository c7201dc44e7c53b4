/*
 * Ends the run when the tracked body enters the trap while playing. It then plays the trap's
 * animation and, if a cheetah is set, spawns blood there and plays its death animations.
 */
using System;
using UnityEngine;

[Serializable]
public class trapcollider : MonoBehaviour
{
	public AudioClip crySound;
	public AudioClip hitSound;
	public Transform Cheetah;
	public Transform cheetahouter;
	public Transform blood;
	
	public virtual void OnTriggerEnter(Collider other)
	{
		Debug.Log("TRIGGER " + gameObject.name + " with " + other.gameObject.name);
		if (other.gameObject.name == "Bip01" && PONMenu.playing)
		{
			audio.volume = 1;
			audio.PlayOneShot(hitSound);
			audio.PlayOneShot(crySound);
			// Clearing playing stops further entries from repeating the hit.
			PONMenu.playing = false;
			PONMenu.first = false;
			animation.Play("Up Down");
			if (Cheetah != null)
			{
				Transform go = (Transform)UnityEngine.Object.Instantiate(blood, Cheetah.transform.position, Quaternion.Euler(0, 0.2f, 0));
				// The spawned copy is activated, so the blood template itself can stay inactive.
				go.active = true;
				Cheetah.animation.CrossFade("Eat", 1);
				cheetahouter.animation.Play("die");
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
