/*
 * Plays the camera's tentin animation when Bip01 enters during play. Any entry resets all three
 * tent flags, so another tent may spawn.
 */
using UnityEngine;
using System;

[System.Serializable]
public class tentout : MonoBehaviour
{
	public Camera cam;

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Bip01" && PONMenu.playing)
		{
			cam.animation.Play("tentin");
		}

		UpdaterScript.tentrun = false;
		UpdaterScript.tenton = false;
		UpdaterScript.tentrunning = false;
	}

	public virtual void Main()
	{
	}
}
