// A plain stand-in of the RevMob ad service: it prints that a fullscreen ad is shown and counts
// it, and calls no network.
using System;
using System.Collections.Generic;

public class RevMob
{
	public static int fullscreens;

	public static RevMob Start (Dictionary<string, string> appIds, string gameObjectName) { return new RevMob(); }

	public void ShowFullscreen ()
	{
		fullscreens++;
		Console.WriteLine("ad: fullscreen");
	}
}

public class RevMobBanner { }
