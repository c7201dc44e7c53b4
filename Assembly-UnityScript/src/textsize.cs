/*
 * Sets the GUIText font size to Screen.height / 15 by integer division, e.g. 720 gives 48.
 */
using UnityEngine;
using System;

[System.Serializable]
public class textsize : MonoBehaviour
{
	public virtual void Start()
	{
		this.gameObject.guiElement.guiText.fontSize = Screen.height / 15;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
