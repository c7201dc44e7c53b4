/*
 * Sets the GUIText font size to Screen.height / 18 by integer division, e.g. 720 gives 40.
 */
using UnityEngine;
using System;

[System.Serializable]
public class scoresize : MonoBehaviour
{
	public virtual void Start()
	{
		this.gameObject.guiElement.guiText.fontSize = Screen.height / 18;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
