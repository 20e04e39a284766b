/*
 * Toggles a frozen pause state from the escape key or a click in the screen's top-right corner,
 * dimming the view and showing the paused label. Update feeds both inputs into doPause, which
 * flips isPaused and the overlays together.
 */
using System;
using UnityEngine;

[Serializable]
public partial class pauseonly : MonoBehaviour
{
	public virtual void Start()
	{
		if (pausedFont != null)
			pausedText.font = pausedFont;
	}
	
	public virtual void Update()
	{
		// Viewport coordinates run from 0 to 1 starting at the bottom-left, so a click at (0.9,
		// 0.85) lands in the corner at any resolution.
		Vector3 touchCoordinates = Camera.main.ScreenToViewportPoint(Input.mousePosition);
		if (Input.GetKeyDown("escape"))
			doPause();
		if (Input.GetMouseButtonDown(0))
			if (!(touchCoordinates.x <= 0.8f))
				if (!(touchCoordinates.y <= 0.8f))
					doPause();
	}
	
	public virtual void doPause()
	{
		if (!isPaused)
		{
			isPaused = true;
			Time.timeScale = 0;
			darkenScreen.GetComponent<GUITexture>().enabled = true;
			pausedText.GetComponent<GUIText>().enabled = true;
		}
		else
		{
			isPaused = false;
			Time.timeScale = 1;
			darkenScreen.GetComponent<GUITexture>().enabled = false;
			pausedText.GetComponent<GUIText>().enabled = false;
		}
	}
	
	public virtual void Main()
	{
	}
}
