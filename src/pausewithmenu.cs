/*
 * Toggles pause from escape or the top-right corner, also showing resume graphics while paused.
 * While paused, a click in a middle band resumes play, and doPause keeps isPaused, timeScale and
 * the overlays in step.
 */
using System;
using UnityEngine;

[Serializable]
public partial class pausewithmenu : MonoBehaviour
{
	
	public String menuSceneName = "lose";
	public virtual void Start()
	{
		if (menuFont != null)
		{
			pausedText.font = menuFont;
			resumeText.font = menuFont;
		}
	}
	
	public virtual void Update()
	{
		Vector3 touchCoordinates = Camera.main.ScreenToViewportPoint(Input.mousePosition);
		if (Input.GetKeyDown("escape"))
			doPause();
		// While paused, a click with viewport y strictly between 0.53 and 0.8, such as 0.6,
		// resumes play.
		if (isPaused)
			if (Input.GetMouseButtonDown(0))
				if (!(touchCoordinates.y <= 0.53f))
					if (!(touchCoordinates.y >= 0.8f))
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
			// Update still runs at timeScale 0, which is what lets the next key or click unpause.
			Time.timeScale = 0;
			darkenScreen.GetComponent<GUITexture>().enabled = true;
			pausedText.GetComponent<GUIText>().enabled = true;
			resumeGraphics.SetActive(true);
		}
		else
		{
			isPaused = false;
			Time.timeScale = 1;
			darkenScreen.GetComponent<GUITexture>().enabled = false;
			pausedText.GetComponent<GUIText>().enabled = false;
			resumeGraphics.SetActive(false);
		}
	}
	
	public virtual void Main()
	{
	}
}
