/*
 * Plays the Dive clip of the object's animation once the component starts.
 */
using UnityEngine;

[System.Serializable]
public class animationscript : MonoBehaviour {
	public animationscript () {
	}

	public virtual void Start () {
		animation.Play("Dive");
	}

	public virtual void Update () {
	}

	public virtual void Main () {
	}
}
