/*
 * Sizes the GUITexture to full screen height and a width of 1000/1024 of that height in integer
 * math, e.g. 768 gives 750, then loads the cheetah scene.
 */
using UnityEngine;
using System;

[System.Serializable]
public class splash : MonoBehaviour
{
	public virtual void Start()
	{
		Rect pixelInset = this.gameObject.guiTexture.pixelInset;
		pixelInset.height = UnityEngine.Screen.height;
		this.gameObject.guiTexture.pixelInset = pixelInset;
		Rect widthInset = this.gameObject.guiTexture.pixelInset;
		widthInset.width = UnityEngine.Screen.height * 1000 / 1024;
		this.gameObject.guiTexture.pixelInset = widthInset;
		UnityEngine.Application.LoadLevel("cheetah");
	}

	public virtual void Main()
	{
	}
}
