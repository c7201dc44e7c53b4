/*
 * Handles single-finger taps on menu objects by raycasting from one of two cameras, choosing the
 * camera from the menu's static flags.
 */
using System;
using UnityEngine;

[Serializable]
public class touchlistener : MonoBehaviour
{
	private Ray ray;
	
	private Ray ray1;
	
	public RaycastHit hit;
	
	public RaycastHit hit1;
	
	public Camera cam;
	
	public Camera cam1;
	
	public virtual void Update()
	{
		if (PONMenu.home && Input.touchCount == 1)
		{
			ray1 = cam1.ScreenPointToRay(Input.GetTouch(0).position);
			// Only hits within 5 units of the camera count.
			if (Physics.Raycast(ray1, out hit1, 5) && hit1.transform.gameObject.name == "rate")
			{
				// Acts on touch start here, but on touch end for the go-home button below.
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					Application.OpenURL("market://details?id=mirodor.animal.jungle.cheetah.run");
				}
			}
		}
		else
		{
			if (!PONMenu.home && !PONMenu.playing && Input.touchCount == 1)
			{
				ray = cam.ScreenPointToRay(Input.GetTouch(0).position);
				if (Physics.Raycast(ray, out hit, 5) && hit.transform.gameObject.name == "gohome")
				{
					if (Input.GetTouch(0).phase == TouchPhase.Ended)
					{
						// Only raises a flag; the menu code that reads it does the return.
						PONMenu.backhomeswitch = true;
					}
				}
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
