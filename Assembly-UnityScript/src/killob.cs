/*
 * Destroys this clone once it is over 20 units behind the player on z, or at once while
 * PONMenu.clearing is set. An oWater clone first clears UpdaterScript.water.
 */
using UnityEngine;
using System;

[System.Serializable]
public class killob : MonoBehaviour
{
	public Transform player;

	public virtual void Update()
	{
		if (this.gameObject.name.EndsWith("(Clone)"))
		{
			if (!PONMenu.clearing)
			{
				if ((this.transform.position.z + 20) >= player.transform.position.z)
				{
					return;
				}
			}

			if (this.gameObject.name.StartsWith("oWater"))
			{
				UpdaterScript.water = false;
			}

			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
