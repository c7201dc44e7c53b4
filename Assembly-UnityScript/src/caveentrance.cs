/*
 * Loops paw sounds, tints the ambient light and sets UpdaterScript.caverun when Bip01 enters
 * during play; Update stops the sound once caverun clears or play ends.
 */
using UnityEngine;
using System;

[System.Serializable]
public class caveentrance : MonoBehaviour {
	public int rand;
	public AudioClip paws;

	public caveentrance () {
	}

	public virtual void Update () {
		if ((audio.isPlaying && !UpdaterScript.caverun) || !PONMenu.playing) {
			audio.Stop();
		}
	}

	public virtual void OnTriggerEnter (Collider other) {
		if (other.gameObject.name == "Bip01" && PONMenu.playing) {
			audio.volume = 1;
			audio.clip = paws;
			audio.loop = true;
			audio.Play();
			rand = 6;
			// Integer Range excludes 10, so red and green span 0.5 to 0.9.
			rand = UnityEngine.Random.Range(5, 10);
			RenderSettings.ambientLight = new Color(rand * 0.1F, rand * 0.1F, 0.6F);
			UpdaterScript.caverun = true;
		}
	}

	public virtual void Main () {
	}
}
