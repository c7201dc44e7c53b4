/*
 * Ends the lake run when Bip01 enters during play. Any entry clears lakeon, which lets
 * infiniteterrain spawn another lake.
 */
using UnityEngine;
using System;

[System.Serializable]
public class lakeexit : MonoBehaviour
{
	public int rand;

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Bip01" && PONMenu.playing)
		{
			UpdaterScript.lakerun = false;
		}

		UpdaterScript.lakeon = false;
	}

	public virtual void Main()
	{
	}
}
