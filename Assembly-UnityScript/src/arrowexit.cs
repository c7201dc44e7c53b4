/*
 * On any trigger entry, resets the camera field of view and clears the arrow flags in
 * UpdaterScript; only Bip01 during play also starts arrowoff.
 */
using UnityEngine;
using System;

[System.Serializable]
public class arrowexit : MonoBehaviour {
	public int rand;
	public Camera cam;

	public arrowexit () {
	}

	public virtual void OnTriggerEnter (Collider other) {
		if (other.gameObject.name == "Bip01" && PONMenu.playing) {
			cam.animation.Play("arrowoff");
		}
		cam.fieldOfView = 60;
		UpdaterScript.arrowrun = false;
		UpdaterScript.arrowon = false;
		UpdaterScript.arrowrunning = false;
	}

	public virtual void Main () {
	}
}
