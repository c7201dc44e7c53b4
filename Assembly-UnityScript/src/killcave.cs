/*
 * Resets the cave flags and destroys the cave. This happens at once for a clone while
 * PONMenu.clearing is set, or four seconds after Bip01 enters during play, which also restores
 * white ambient light.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class killcave : MonoBehaviour
{
	public GameObject cave;

	public virtual void Update()
	{
		if (PONMenu.clearing)
		{
			if (cave.gameObject.name.EndsWith("(Clone)"))
			{
				// caverun is reset here only by triggers whose name starts with Exit; caveon is
				// reset by any.
				if (this.gameObject.name.StartsWith("Exit"))
				{
					UpdaterScript.caverun = false;
				}

				UpdaterScript.caveon = false;
				UnityEngine.Object.Destroy(cave);
			}
		}
	}

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Bip01" && PONMenu.playing)
		{
			RenderSettings.ambientLight = Color.white;
			UpdaterScript.caverun = false;
			UpdaterScript.caveon = false;
			yield return new WaitForSeconds(4);
			UnityEngine.Object.Destroy(cave);
		}
	}

	public virtual void Main()
	{
	}
}
