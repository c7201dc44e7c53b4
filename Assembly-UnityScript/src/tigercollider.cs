/*
 * Ends the run when the tracked body enters this animal's trigger, unless the cheetah is
 * attacking. Then the animal is knocked back and its trigger is switched off.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class tigercollider : MonoBehaviour
{
	public AudioClip killSound;
	public AudioClip kickSound;
	public Transform cheetah;
	public Transform cheetahouter;
	public Transform player;
	public Transform thisAnimal;
	
	public virtual void Start()
	{
	}
	
	/// <summary>
	/// Moves the transform linearly over `time` seconds: time 0.1 gives rate 10, so at 0.02 s per
	/// frame i rises by 0.2 and arrives in five frames; Unity's Lerp clamps any overshoot.
	/// </summary>
	public virtual IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
	{
		float i = 0;
		float rate = 1 / time;
		while (i < 1)
		{
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}
	
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		Debug.Log("TRIGGER " + gameObject.name + " with " + other.gameObject.name);
		if (other.gameObject.name == "Bip01" && PONMenu.playing)
		{
			// A null cheetah counts as not attacking, so the else branch only runs with a non-null
			// cheetah.
			if (cheetah == null || !cheetah.animation.IsPlaying("myAttack"))
			{
				audio.volume = 1;
				audio.PlayOneShot(kickSound);
				audio.PlayOneShot(killSound);
				UpdaterScript.carSpeed = 0;
				// Clearing playing makes later trigger entries ignored, so the kill path fires
				// once.
				PONMenu.playing = false;
				PONMenu.first = false;
				animation.Play("eat");
				if (cheetah != null)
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
					audio.PlayOneShot(kickSound);
					animation.Play("sit_down");
					// Pushes the animal 8 units along world z within 0.1 seconds.
					StartCoroutine(MoveObject(thisAnimal.transform, thisAnimal.transform.position, new Vector3(thisAnimal.transform.position.x, thisAnimal.transform.position.y, thisAnimal.transform.position.z + 8), 0.1f));
					// Turning off the collider keeps the knocked-back animal from triggering
					// again.
					collider.enabled = false;
				}
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
