/*
 * Starts RevMob in Awake and shows a fullscreen ad on some launches, counting launches in
 * PlayerPrefs under "contatore".
 */
using UnityEngine;
using System.Collections.Generic;
using MiniJSON;
using AssemblyCSharp;

public class prova :MonoBehaviour{
	private static readonly Dictionary<string, string> REVMOB_APP_IDS = 
		new Dictionary<string, string>{ { "Android", "YOUR_REVMOB_APP_ID" }, {"IOS", "YOUR_REVMOB_APP_ID" }	};
	
	private RevMob revmob;


	private static RevMobBanner banner;



	// __________________________________________________________________________________________________
	void Awake(){
		revmob = RevMob.Start (REVMOB_APP_IDS, gameObject.name);
	}




	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("contatore") == 0) {
			revmob.ShowFullscreen ();
		}

		// The stored count runs 0, 1, 2, then resets to 0, so the ad shows on every third Start. A
		// missing key reads as 0, so the first launch shows it.
		PlayerPrefs.SetInt ("contatore", (PlayerPrefs.GetInt ("contatore") + 1) );
		if (PlayerPrefs.GetInt ("contatore") > 2) {
			PlayerPrefs.SetInt ("contatore", 0);
		}
	}

}
