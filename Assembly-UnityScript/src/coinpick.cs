/*
 * When Bip01 enters, adds to the shared UpdaterScript.coincount, shows the total in coinscore, and
 * hides the coin and disables its collider so it counts once.
 */
using UnityEngine;
using System;

[System.Serializable]
public class coinpick : MonoBehaviour {
	public AudioClip a;
	public GUIText coinscore;

	public coinpick () {
	}

	public virtual void Start () {
	}

	public virtual void OnTriggerEnter (Collider other) {
		if (other.name == "Bip01") {
			UpdaterScript.coincount++;
			coinscore.text = "Meat :" + UpdaterScript.coincount;
			gameObject.collider.enabled = false;
			gameObject.renderer.enabled = false;
			audio.PlayOneShot(a);
		}
	}

	public virtual void Main () {
	}
}
