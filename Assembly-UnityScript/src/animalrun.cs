/*
 * Moves cloned objects forward at the shared UpdaterScript.carSpeed while PONMenu.playing is true;
 * Start resets that shared speed to 15.
 */
using UnityEngine;
using System;

[System.Serializable]
public class animalrun : MonoBehaviour {
	public animalrun () {
	}

	public virtual void Start () {
		UpdaterScript.carSpeed = 15;
	}

	public virtual void Update () {
		if (gameObject.name.EndsWith("(Clone)") && PONMenu.playing) {
			transform.Translate(Vector3.forward * Time.deltaTime * UpdaterScript.carSpeed);
		}
	}

	public virtual void Main () {
	}
}
