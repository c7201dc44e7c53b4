/*
 * When the object named Bip01 enters this trigger during play, the run ends: the camera plays
 * arrowoff and returns to a 60 field of view, hit and cry sounds play, PONMenu.playing and first
 * are cleared, and if Cheetah is set, blood is spawned at it while Cheetah and cheetahouter play
 * their animations.
 */
using UnityEngine;
using System;

[System.Serializable]
public class arrowcollider : MonoBehaviour {
	public AudioClip crySound;
	public AudioClip hitSound;
	public Transform Cheetah;
	public Transform cheetahouter;
	public Transform outer;
	public Transform blood;
	public Camera cam;

	public arrowcollider () {
	}

	public virtual void OnTriggerEnter (Collider other) {
		Debug.Log("TRIGGER " + gameObject.name + " with " + other.gameObject.name);
		if (other.gameObject.name == "Bip01" && PONMenu.playing) {
			cam.animation.Play("arrowoff");
			cam.fieldOfView = 60;
			audio.volume = 1;
			audio.PlayOneShot(hitSound);
			audio.PlayOneShot(crySound);
			PONMenu.playing = false;
			PONMenu.first = false;
			if (Cheetah != null) {
				Transform b;
				b = (Transform) Instantiate(blood, Cheetah.transform.position, Quaternion.Euler(0, 0.2F, 0));
				b.active = true;
				Cheetah.animation.CrossFade("Eat", 1);
				cheetahouter.animation.Play("die");
			}
		}
	}

	public virtual void Main () {
	}
}
