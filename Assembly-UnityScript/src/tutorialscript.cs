/*
 * Hides a tutorial texture once its animation ends, and chains the "t1" texture to t2 while a game
 * is playing.
 */
using System;
using UnityEngine;

[Serializable]
public class tutorialscript : MonoBehaviour
{
	public GUITexture me;
	
	public GUITexture t2;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (!me.gameObject.transform.animation.IsPlaying("tutorial"))
		{
			// Deactivating this object stops further Update calls, so the chain happens once.
			me.gameObject.active = false;
			Debug.Log("name=" + me.gameObject.transform.name);
			if (me.gameObject.transform.name == "t1"
				&& PONMenu.playing)
			{
				t2.active = true;
				t2.animation.Play("tutorial");
				Debug.Log("enabling t2");
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
