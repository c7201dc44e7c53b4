/*
 * Spins this object about world x at -160 degrees per second, scaled by frame time, but only while
 * its z is above 0.
 */
using UnityEngine;
using System;

[System.Serializable]
public class rockrotate : MonoBehaviour
{
	public float rotSpeed;

	public virtual void Start()
	{
		this.rotSpeed = -160;
	}

	public virtual void Update()
	{
		if (!(this.transform.position.z <= 0))
		{
			this.transform.Rotate((rotSpeed * Time.deltaTime), 0, 0, Space.World);
		}
	}

	public virtual void Main()
	{
	}
}
