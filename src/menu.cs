using UnityEngine;

public class menu : MonoBehaviour {

	public static int dim; // font size of the menus
	public static int language; // 0 English; 1 Italian

	// Set in Awake, so they are ready before settings' Start.
	void Awake () {
		dim = Screen.height / 20;
		if (Application.systemLanguage == SystemLanguage.Italian) {
			language = 1;
		} else {
			language = 0;
		}
	}
}
