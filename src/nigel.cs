/*
 * Moves this object toward the player each frame, but only while the gap lies between 2 plus
 * distanzaAmicoBonus and distanzaAmico; in every case it turns to face the player. The shared
 * nigel_state flag, reset in Start, makes the sound play only on the first frame it starts
 * following.
 */
using UnityEngine;

public class nigel : MonoBehaviour
{	
	public	Transform	player;			
	public	float		velocitaAmico;
	public	float		distanzaAmico;
	public	float		distanzaAmicoBonus;
	public AudioClip		suono;
	private	float		clipEnd;

	public	static int	nigel_state;

	//---------------------------------------------------------------------------------------------

	void Start()
	{
		nigel_state = 0;
	}

	// Update is called once per frame
	void Update () 
	{	
		float distanzaO = Vector3.Distance(transform.position, player.transform.position);	
	
		// The lower bound stops it crowding the player, and the upper bound stops it following
		// from too far away.
		if ( distanzaO >= 2+distanzaAmicoBonus && distanzaO < distanzaAmico ) {
			transform.LookAt(player);			
			if ( nigel_state==0 ) { ClipCompleta(suono); }
			nigel_state = 1;
			// Each frame it covers a fixed share of the remaining gap: velocitaAmico 50 gives t
			// 0.05, so 5 percent.
			transform.position = Vector3.Lerp(transform.position, player.transform.position, velocitaAmico/1000);
		} else { // FALSE
			transform.LookAt(player);
			// Lerp with t 0 returns the current position, so the object stays where it is.
			transform.position = Vector3.Lerp(transform.position, player.transform.position, 0);
		}
	}

	void ClipCompleta(AudioClip respiro) {
		if(Time.time > clipEnd) {
			GetComponent<AudioSource>().PlayOneShot(respiro);
			// Further calls are ignored until the clip has ended plus one more second.
			clipEnd = Time.time + respiro.length + 1f;
		}
	}

}
