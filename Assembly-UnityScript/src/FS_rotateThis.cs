/*
 * Spins the object every frame at the per-axis speeds, in degrees per second scaled by frame time;
 * local chooses rotation about the object's own axes or about the world axes.
 */
using UnityEngine;

[System.Serializable]
public class FS_rotateThis : MonoBehaviour {
	public float rotationSpeedX = 90;
	public float rotationSpeedY;
	public float rotationSpeedZ;
	public bool local = true;
	private Vector3 rotationVector;

	public FS_rotateThis () {
		rotationVector = new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ);
	}

	public virtual void Update () {
		if (local) {
			transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime);
		}
		if (local == false) {
			transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime, Space.World);
		}
	}

	public virtual void Main () {
	}
}
