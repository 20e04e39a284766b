using UnityEngine;

public class rotazioneTimeBonus : MonoBehaviour {

	//-----------------------------------------------------------------------------------------------

	// Update is called once per frame:
	void Update () {
		// Spins 100 degrees per second around Y, whatever the frame rate.
		transform.Rotate (  new Vector3(0,Time.deltaTime*100,0) ) ;
	}
}
