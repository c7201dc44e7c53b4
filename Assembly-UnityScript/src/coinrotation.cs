/*
 * Spins the coin about world Y at 160 degrees per second, set in Start, only while its z position
 * is above zero.
 */
using UnityEngine;
using System;

[System.Serializable]
public class coinrotation : MonoBehaviour {
	public float rotSpeed;

	public coinrotation () {
	}

	public virtual void Start () {
		rotSpeed = 160;
	}

	public virtual void Update () {
		if (transform.position.z <= 0) {
			return;
		}
		transform.Rotate(0, rotSpeed * Time.deltaTime, 0, Space.World);
	}

	public virtual void Main () {
	}
}
