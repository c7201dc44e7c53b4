/*
 * At start, gets this object's Animator, gives layer 1 full weight when there are at least two
 * layers, and sets Speed to 1 and Jump to true.
 */
using UnityEngine;
using System;

[System.Serializable]
public class myanim : MonoBehaviour
{
	public Animator animator;

	public virtual void Start()
	{
		animator = (Animator) this.GetComponent(typeof(Animator));
		if (animator.layerCount >= 2)
		{
			animator.SetLayerWeight(1, 1);
		}

		animator.SetFloat("Speed", 1);
		animator.SetBool("Jump", true);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
