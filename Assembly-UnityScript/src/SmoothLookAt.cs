/*
 * Keeps the object facing target after other updates, either snapping to it or easing toward it
 * with damping.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour {
	public Transform target;
	public float damping = 6.0f;
	public bool smooth = true;

	public virtual void LateUpdate () {
		if (target) {
			if (smooth) {
				var rotation = Quaternion.LookRotation(target.position - transform.position);
				// The blend fraction is frame time times damping, so at 6 and 0.016 seconds it
				// closes about a tenth of the remaining angle each frame.
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
			} else {
				transform.LookAt(target);
			}
		}
	}

	public virtual void Start () {
		if (rigidbody) {
			rigidbody.freezeRotation = true;
		}
	}

	public virtual void Main () {
	}
}
