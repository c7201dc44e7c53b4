/*
 * Handles the Escape key: away from home it plays a sound and sets PONMenu.backhomeswitch, and at
 * home it quits the application.
 */
using UnityEngine;
using System;

[System.Serializable]
public class backButton : MonoBehaviour {
	public string playerName = "currentActivity";
	public AudioClip sound;

	public virtual void Start () {
	}

	public virtual void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Debug.Log("back");
			if (!PONMenu.home) {
				audio.PlayOneShot(sound);
				Debug.Log("back");
				PONMenu.backhomeswitch = true;
			} else {
				Application.Quit();
			}
		}
	}

	public virtual void Main () {
	}
}
