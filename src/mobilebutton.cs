/*
 * Turns on this object's GUITexture at start when showMobileButton is set.
 */
using System;
using UnityEngine;

[Serializable]
public class mobilebutton : MonoBehaviour
{
	public bool showMobileButton = true;
	public virtual void Start()
	{
		if (showMobileButton)
			transform.GetComponent<GUITexture>().enabled = true;
	}
	
	public virtual void Main()
	{
	}
}
