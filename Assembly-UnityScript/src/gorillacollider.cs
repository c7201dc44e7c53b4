/*
 * Decides the outcome when Bip01 enters this trigger while PONMenu.playing is set. If the cheetah
 * is missing or not in myAttack, hit and cry sounds play, UpdaterScript.carSpeed goes to 0,
 * PONMenu.playing and first are cleared, and the cheetah plays Eat and die. Otherwise only the hit
 * sound plays and this trigger disables itself.
 */
using System;
using System.Collections;
using UnityEngine;
[System.Serializable]
public class gorillacollider : MonoBehaviour
{
	public AudioClip hit;
	public AudioClip cry;
	public Transform cheetah;
	public Transform cheetahouter;
	public Transform thisAnimal;

	public virtual void Start()
	{
	}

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

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		Debug.Log("TRIGGER " + this.gameObject.name + " with " + other.gameObject.name);
		if (other.gameObject.name == "Bip01" && PONMenu.playing)
		{
			// A null cheetah counts as not attacking, and the short-circuit keeps the else branch
			// from touching a null cheetah.
			if (cheetah == null || !cheetah.animation.IsPlaying("myAttack"))
			{
				this.audio.volume = 1;
				this.audio.PlayOneShot(this.hit);
				this.audio.PlayOneShot(this.cry);
				UpdaterScript.carSpeed = 0;
				PONMenu.playing = false;
				PONMenu.first = false;
				if (this.cheetah != null)
				{
					cheetah.animation.CrossFade("Eat", 1);
					cheetahouter.animation.Play("die");
				}

				yield return new WaitForSeconds(1.5f);
			}
			else
			{
				if (cheetah.animation.IsPlaying("myAttack"))
				{
					this.audio.PlayOneShot(this.hit);
					Debug.Log("well");
					this.collider.enabled = false;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
