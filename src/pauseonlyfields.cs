using UnityEngine;

// The scene's objects that pauseonly works on.
public partial class pauseonly
{
	public Font pausedFont;
	public GUIText pausedText;
	public GameObject darkenScreen;
	private bool isPaused = false;
}
