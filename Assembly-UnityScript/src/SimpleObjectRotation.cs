/*
 * Turns the object about its Y axis by rotate degrees per second each frame.
 */
using UnityEngine;

[System.Serializable]
public class SimpleObjectRotation : MonoBehaviour {
	public float rotate = 1.0f;

	public virtual void Update () {
		transform.Rotate(0, rotate * Time.deltaTime, 0);
	}

	public virtual void Main () {
	}
}
