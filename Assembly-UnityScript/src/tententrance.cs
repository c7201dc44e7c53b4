/*
 * Marks the tent run active by setting UpdaterScript.tentrun when Bip01 enters this trigger during
 * play.
 */
using UnityEngine;
using System;

[System.Serializable]
public class tententrance : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Bip01" && PONMenu.playing)
		{
			UpdaterScript.tentrun = true;
			Debug.Log("Lake Entrance");
		}
	}

	public virtual void Main()
	{
	}
}
