/*
 * Destroys its game object timeOut seconds after it wakes, optionally detaching its children first
 * so they are not destroyed with it.
 */
using UnityEngine;

[System.Serializable]
public class TimedObjectDestructor : MonoBehaviour {
	public float timeOut = 1.0f;
	public bool detachChildren = false;

	public virtual void Awake () {
		Invoke ("DestroyNow", timeOut);
	}

	public virtual void DestroyNow () {
		if (detachChildren) {
			transform.DetachChildren ();
		}
		DestroyObject (gameObject);
	}

	public virtual void Main () {
	}
}
