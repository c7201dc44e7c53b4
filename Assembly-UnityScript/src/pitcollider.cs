/*
 * Handles Bip01 entering a pit or border during play. cheetahouter slides 5 units down and 2.5
 * forward over one second, play stops, the cheetah plays Eat and cheetahouter plays pit. A border
 * plays blum at once, while a pit plays it only after the delayed camera jerk.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class pitcollider : MonoBehaviour
{
	public AudioClip blum;
	public Transform Cheetah;
	public Transform cheetahouter;
	public Transform cam;

	public virtual IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
	{
		float i = 0;
		float rate = 1.0f / time;
		while (i < 1.0f)
		{
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			Debug.Log("moving");
			yield return null;
		}
	}

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		Debug.Log("TRIGGER " + this.gameObject.name + " with " + other.gameObject.name);
		if (other.gameObject.name == "Bip01" && PONMenu.playing)
		{
			StartCoroutine(this.MoveObject(cheetahouter.transform, cheetahouter.position, new Vector3(cheetahouter.position.x, (cheetahouter.position.y - 5), (cheetahouter.position.z + 2.5f)), 1));
			if (this.gameObject.name == "border")
			{
				this.audio.volume = 1;
				this.audio.PlayOneShot(this.blum);
			}

			PONMenu.playing = false;
			PONMenu.first = false;
			if (this.Cheetah != null)
			{
				Cheetah.animation.CrossFade("Eat", 1);
				cheetahouter.animation.Play("pit");
			}
		}
		else
		{
			// Non-player entries end the coroutine here, so the delayed camera jerk follows only a
			// player hit.
			yield break;
		}

		// After 0.2 seconds the camera plays "jerk".
		yield return new WaitForSeconds(0.2f);
		cam.animation.Play("jerk");
		if (this.gameObject.name == "pit")
		{
			this.audio.volume = 1;
			this.audio.PlayOneShot(this.blum);
		}
	}

	public virtual void Main()
	{
	}
}
