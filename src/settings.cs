/*
 * Draws an options menu with IMGUI and stores the chosen graphics level and music state in static
 * fields that other scripts read, as music.Start does. Each OnGUI pass puts a bullet before the
 * active choice and draws one layout in English or Italian, chosen by menu.language. Every option
 * button plays the suono clip, so this object needs an AudioSource.
 */
using UnityEngine;

public class settings : MonoBehaviour {

	// Tasto:
	public static int 	tasto_graphics = 0; // 0 Low; 1 Medium; 2 High
	/// <summary>
	/// music.Start reads this once, when its own scene object starts, so a change only takes effect
	/// when that object starts again.
	/// </summary>
	public static int	tasto_music	= 1; // 0 Off; 1 On

	// Grafica:
	public char 		punto_low;
	public char			punto_medium;
	public char 		punto_high;
	public char			freccia_uno = '•';
	public char			freccia_due = ' ';
	// Musica:
	public char 		punto_off;
	public char 		punto_on;
	
	// Style
	public GUIStyle		stile;
	public AudioClip suono;

	//------------------------------------------------------------------------------------------

	// Use this for initialization
	void Start () {
		// Font style
		stile.fontSize = menu.dim;
	}
	
	// Interfaccia utente...	
	void OnGUI() 
	{
		// Fai il punto:
		// GRAFICA
		if ( tasto_graphics == 0 ) { punto_low = '•' ; punto_medium = ' ' ; punto_high = ' ' ; }
		else if ( tasto_graphics == 1 ) { punto_low = ' ' ; punto_medium = '•' ; punto_high = ' ' ; }
		else { punto_low = ' ' ; punto_medium = ' ' ; punto_high = '•' ; }
		// MUSICA
		if ( tasto_music == 0 ) { punto_off = '•' ; punto_on = ' ' ; }
		else { punto_off = ' ' ; punto_on = '•' ; }

		// Only the values 0 and 1 draw anything. With any other value, the bullets are still
		// computed but no menu is shown.
		if ( menu.language == 0 ) {
		// The area starts a tenth of the way across and near the top. Its size is a fixed 700 by
		// 1000 pixels, whatever the screen size.
		GUILayout.BeginArea( new Rect(Screen.width/10f,  Screen.height/100 , 700, 1000));
		
		// Headings are drawn as buttons in the same style, but their click result is ignored.
		GUILayout.Button("Graphics:",stile);

		// A click changes the static value, and the bullet moves on the next OnGUI pass, because
		// the marks are rebuilt at the top of each pass.
		if ( GUILayout.Button( punto_low +"Low", stile)  ) {	tasto_graphics = 0;	GetComponent<AudioSource>().PlayOneShot(suono);	}
		if ( GUILayout.Button( punto_medium +"Medium", stile)  ) { 	tasto_graphics = 1;	GetComponent<AudioSource>().PlayOneShot(suono);	}
		if ( GUILayout.Button( punto_high +"High", stile)  ) {	tasto_graphics = 2;	GetComponent<AudioSource>().PlayOneShot(suono);	}
		
		GUILayout.Button("Game Music:",stile);
		
		if ( GUILayout.Button( punto_off +"Off", stile)  ) {	tasto_music = 0;	GetComponent<AudioSource>().PlayOneShot(suono); }
		if ( GUILayout.Button( punto_on +"On", stile)  ) {	tasto_music = 1;	GetComponent<AudioSource>().PlayOneShot(suono); }
		// Mostra notifica:
		if ( GUILayout.Button( "Try Notification", stile )  ) {	
			// The same notification request is sent from both language versions; only the message
			// text differs.
			LocalNotification.SendNotification( 1, 2 , "Find Frank", "Willy & Nigel need your help", new Color32(1, 1, 1, 1), true, true, true, "app_icon", LocalNotification.NotificationExecuteMode.Inexact);
			GetComponent<AudioSource>().PlayOneShot(suono); }
		
		GUILayout.EndArea();	} // Fine if
		
		// Mostra la versione in nuova lingua:
		if ( menu.language == 1 ) {
		 
		// This mirrors the English block's area, order and values, so any change to one block must
		// be copied to the other.
		GUILayout.BeginArea( new Rect(Screen.width/10f,  Screen.height/100 , 700, 1000));
		
		GUILayout.Button("Grafica:",stile);
		
		if ( GUILayout.Button( punto_low +"Minimale", stile)  ) {	tasto_graphics = 0;	GetComponent<AudioSource>().PlayOneShot(suono);	}
		if ( GUILayout.Button( punto_medium +"Normale", stile)  ) { 	tasto_graphics = 1;	GetComponent<AudioSource>().PlayOneShot(suono);	}
		if ( GUILayout.Button( punto_high +"Elevata", stile)  ) {	tasto_graphics = 2;	GetComponent<AudioSource>().PlayOneShot(suono);	}
		
		GUILayout.Button("Musica gioco:",stile);
		
		if ( GUILayout.Button( punto_off +"Disattivata", stile)  ) {	tasto_music = 0;	GetComponent<AudioSource>().PlayOneShot(suono); }
		if ( GUILayout.Button( punto_on +"Attivata", stile)  ) {	tasto_music = 1;	GetComponent<AudioSource>().PlayOneShot(suono); }
		
		if ( GUILayout.Button( "Prova Notifica", stile )  ) {		LocalNotification.SendNotification( 1, 2 , "Find Frank", "Willy & Nigel hanno bisogno del tuo aiuto", new Color32(1, 1, 1, 1), true, true, true, "app_icon", LocalNotification.NotificationExecuteMode.Inexact);
			GetComponent<AudioSource>().PlayOneShot(suono); }
		
		GUILayout.EndArea();
	
		}
	} // Fine interfaccia utente

}
