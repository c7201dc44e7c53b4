/*
 * Leapfrogs this object along z: once the player is over 250 units ahead, it jumps 500 forward,
 * e.g. from 0 to 500 when the player reaches 251.
 */
using UnityEngine;
using System;

[System.Serializable]
public class infin : MonoBehaviour
{
	public Transform player;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!((this.transform.position.z + 250) >= player.transform.position.z))
		{
			Vector3 position = this.transform.position;
			position.z += 500;
			this.transform.position = position;
		}
	}

	public virtual void Main()
	{
	}
}
