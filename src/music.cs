using UnityEngine;

public class music : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Read only once at Start, so a changed setting applies on the next load.
		if (settings.tasto_music == 0) {
			transform.Find("musica").gameObject.SetActive (false);
		} else {
			transform.Find("musica").gameObject.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
