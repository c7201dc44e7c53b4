/*
 * Destroys a terrain clone once the player is over 260 units past it on z, or whenever
 * PONMenu.clearing is set. Objects whose names do not end in (Clone) are kept.
 */
using UnityEngine;
using System;

[System.Serializable]
public class killterrain : MonoBehaviour
{
	public Transform player;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (this.gameObject.name.EndsWith("(Clone)"))
		{
			if (player.transform.position.z > (this.transform.position.z + 260))
			{
				Debug.Log("Terrain killed1");
				UnityEngine.Object.Destroy(this.gameObject);
			}
		}

		if (this.gameObject.name.EndsWith("(Clone)") && PONMenu.clearing)
		{
			Debug.Log("Terrain killed2");
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
