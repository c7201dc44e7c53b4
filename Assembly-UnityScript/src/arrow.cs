/*
 * Moves cloned objects backward at the shared UpdaterScript.carSpeed, which Start resets to 15;
 * the uncloned object never moves.
 */
using UnityEngine;
using System;

[System.Serializable]
public class arrow : MonoBehaviour {
	public arrow () {
	}

	public virtual void Start () {
		UpdaterScript.carSpeed = 15;
	}

	public virtual void Update () {
		if (gameObject.name.EndsWith("(Clone)")) {
			transform.Translate(Vector3.back * Time.deltaTime * UpdaterScript.carSpeed);
		}
	}

	public virtual void Main () {
	}
}
