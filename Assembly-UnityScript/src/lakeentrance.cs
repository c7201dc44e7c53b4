/*
 * Sets UpdaterScript.lakerun when Bip01 enters this trigger while PONMenu.playing is set.
 */
using UnityEngine;
using System;

[System.Serializable]
public class lakeentrance : MonoBehaviour
{
	public int rand;

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Bip01" && PONMenu.playing)
		{
			UpdaterScript.lakerun = true;
			Debug.Log("Lake Entrance");
		}
	}

	public virtual void Main()
	{
	}
}
