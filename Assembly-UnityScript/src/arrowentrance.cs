/*
 * Sets UpdaterScript.arrowrun when the object named Bip01 enters this trigger during play;
 * arrowexit clears it again.
 */
using UnityEngine;
using System;

[System.Serializable]
public class arrowentrance : MonoBehaviour {
	public int rand;

	public arrowentrance () {
	}

	public virtual void OnTriggerEnter (Collider other) {
		if (other.gameObject.name == "Bip01" && PONMenu.playing) {
			UpdaterScript.arrowrun = true;
			Debug.Log("Lake Entrance");
		}
	}

	public virtual void Main () {
	}
}
