using UnityEngine;

// The scene's objects that pausewithmenu works on.
public partial class pausewithmenu
{
	public Font menuFont;
	public GUIText pausedText;
	public GUIText resumeText;
	public GameObject darkenScreen;
	public GameObject resumeGraphics;
	private bool isPaused = false;
}
