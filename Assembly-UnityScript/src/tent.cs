/*
 * Gives this object a randomly chosen material color at start.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;

[System.Serializable]
public class tent : MonoBehaviour
{
	public int rand;
	public int i;

	public virtual void Start()
	{
		this.rand = 0;
		this.rand = Random.Range(0, 100);
		this.i = 0;
		// rand is 0–99: 0–32 gives white (33 values), 33–66 gives the 255,147,0 tint (34 values),
		// and 67–99 gives 255,60,60 (33 values).
		if (rand < 33)
		{
			i = 0;
		}
		else
		{
			if (rand <= 66)
			{
				i = 1;
			}
			else
			{
				i = 2;
			}
		}

		switch (i)
		{
			case 0:
				this.renderer.material.color = Color.white;
				Debug.Log("white");
				break;
			case 1:
				this.renderer.material.color = new Color((255 / 255.0f), (147 / 255.0f), (0 / 255.0f));
				Debug.Log("mybrown");
				break;
			case 2:
				this.renderer.material.color = new Color((255 / 255.0f), (60 / 255.0f), (60 / 255.0f));
				Debug.Log("red");
				break;
		}
	}

	public virtual void Main()
	{
	}
}
