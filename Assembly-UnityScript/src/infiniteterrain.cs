/*
 * Spawns the next terrain segment each time Bip01 enters this trigger while PONMenu.playing is
 * set. Triggers named t4entrance and t5entrance also set a running flag and play a camera
 * animation. A roll picks one of five prefabs. The special segments terrain3, terrain4 and
 * terrain5 are used only when the shared UpdaterScript flags show no cave, water or same kind
 * active, and picking one sets its flag, which blocks another of that kind while the flag stays
 * set. The copy is placed on the next 250-unit boundary ahead.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[System.Serializable]
public class infiniteterrain : MonoBehaviour
{
	public Transform terrain;
	public Transform terrain1;
	public Transform terrain2;
	public Transform terrain3;
	public Transform terrain4;
	public Transform terrain5;
	public float extra;
	public int item;
	public int height;
	public Camera cam;
	public int i;

	public virtual void changecam(int angle)
	{
		// Each pass overwrites fieldOfView, so only the last one counts: the result is 51 - angle,
		// e.g. angle 10 gives 41. An angle of 0 or less leaves the view unchanged.
		for (i = 0; i < angle; i++)
		{
			cam.fieldOfView = 50 - i;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.name == "Bip01" && PONMenu.playing)
		{
			Debug.Log("Entrance");
			if (this.gameObject.name == "t4entrance")
			{
				UpdaterScript.arrowrunning = true;
				cam.animation.Play("arrowon");
			}
			else
			{
				if (this.gameObject.name == "t5entrance")
				{
					UpdaterScript.tentrunning = true;
					cam.animation.Play("tentin");
				}
			}
			// Int Random.Range excludes 100, so item is 0–99. Below 22 gives terrain1; 22–43 gives
			// terrain2; 44–62 gives terrain4, falling back to terrain2; 63–81 gives terrain5,
			// falling back to terrain1; 82–99 gives terrain3, falling back to terrain2.
			item = Random.Range(0, 100);
			if (item < 22)
			{
				terrain = terrain1;
				height = 0;
			}
			else
			{
				if (item < 44)
				{
					terrain = terrain2;
					height = 0;
				}
				else
				{
					if (item < 63)
					{
						if (!UpdaterScript.caveon && !UpdaterScript.water && !UpdaterScript.arrowon)
						{
							terrain = terrain4;
							height = 0;
							UpdaterScript.arrowon = true;
						}
						else
						{
							terrain = terrain2;
							height = 0;
						}
					}
					else
					{
						if (item < 82)
						{
							if (!UpdaterScript.caveon && !UpdaterScript.water && !UpdaterScript.tenton)
							{
								terrain = terrain5;
								height = 0;
								UpdaterScript.tenton = true;
							}
							else
							{
								terrain = terrain1;
								height = 0;
							}
						}
						else
						{
							Debug.Log("cave " + UpdaterScript.caverun + " lake  " + UpdaterScript.lakeon);
							if (!UpdaterScript.caveon && !UpdaterScript.lakeon && !UpdaterScript.water)
							{
								Debug.Log("Terrain3");
								terrain = terrain3;
								// The lake segment is placed 20 units lower than every other
								// choice, which all use height 0.
								height = -20;
								UpdaterScript.lakeon = true;
							}
							else
							{
								terrain = terrain2;
								height = 0;
							}
						}
					}
				}
			}
			// extra is the offset within a 250-unit cell, so the spawn snaps to the next boundary:
			// z 610 gives extra 110 and spawn 750, and z 500 gives spawn 750. C# % keeps the sign,
			// so z -10 gives spawn 250.
			extra = (this.transform.position.z % 250);
			Transform segment = (Transform) UnityEngine.Object.Instantiate(terrain, new Vector3(-125, height, this.transform.position.z + 250 - extra), Quaternion.identity);
			segment.active = true;
		}
	}

	public virtual void Main()
	{
	}
}
