/*
 * Ends the tent run when Bip01 enters during play. Any entry resets tenton and tentrunning,
 * letting infiniteterrain spawn another tent.
 */
using UnityEngine;
using System;

[System.Serializable]
public class tentexit : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Bip01" && PONMenu.playing)
		{
			UpdaterScript.tentrun = false;
		}

		UpdaterScript.tenton = false;
		UpdaterScript.tentrunning = false;
	}

	public virtual void Main()
	{
	}
}
