/*
 * Resolves Bip01 reaching a lion during play. If the cheetah is absent or not in myAttack, kick
 * and cry sounds play, carSpeed and the play flags are cleared, and the cheetah plays Eat and die.
 * If it is attacking, the lion plays Howl, the MoveObject coroutine pushes thisAnimal 8 units
 * ahead on z over 0.1 seconds, and this trigger is disabled.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class lioncollider : MonoBehaviour
{
	public AudioClip crySound;
	public AudioClip kickSound;
	public Transform cheetah;
	public Transform cheetahouter;
	public Transform player;
	public Transform thisAnimal;

	public virtual void Start()
	{
	}

	/// <summary>
	/// Steps once per frame. The last step can push i past 1, and Vector3.Lerp clamps that to
	/// endPos exactly.
	/// </summary>
	public virtual IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
	{
		float i = 0;
		float rate = 1.0f / time;
		while (i < 1.0f)
		{
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		Debug.Log("TRIGGER " + this.gameObject.name + " with " + other.gameObject.name);
		if (other.gameObject.name == "Bip01" && PONMenu.playing)
		{
			if (cheetah == null || !cheetah.animation.IsPlaying("myAttack"))
			{
				this.audio.volume = 1;
				this.audio.PlayOneShot(this.kickSound);
				this.audio.PlayOneShot(this.crySound);
				UpdaterScript.carSpeed = 0;
				PONMenu.playing = false;
				PONMenu.first = false;
				if (this.cheetah != null)
				{
					cheetah.animation.CrossFade("Eat", 1);
					cheetahouter.animation.Play("die");
				}
			}
			else
			{
				if (cheetah.animation.IsPlaying("myAttack"))
				{
					this.audio.PlayOneShot(this.kickSound);
					this.animation.Stop();
					this.gameObject.animation.Play("Howl");
					StartCoroutine(MoveObject(thisAnimal.transform, thisAnimal.transform.position, new Vector3(thisAnimal.transform.position.x, thisAnimal.transform.position.y, (thisAnimal.transform.position.z + 8)), 0.1f));
					this.collider.enabled = false;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
