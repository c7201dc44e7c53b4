/*
 * Destroys this clone once it is over 100 units behind the player on z, or at once while
 * PONMenu.clearing is set. Clones named oWater also clear UpdaterScript.water.
 */
using UnityEngine;
using System;

[System.Serializable]
public class killwater : MonoBehaviour
{
	public Transform player;

	public virtual void Update()
	{
		if (this.gameObject.name.EndsWith("(Clone)"))
		{
			if (!PONMenu.clearing)
			{
				if ((this.transform.position.z + 100) >= player.transform.position.z)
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
