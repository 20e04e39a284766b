// Plays the engine's part: builds a scene's objects in code, wires their fields as the scene
// would, sends the scripts' messages each frame and feeds them the player's input, one action a
// line from standard input, printing after each what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class Host
{
	/// <summary>
	/// Game seconds per frame at time scale 1: "wait 1" runs Math.Round(1 / 0.02) = 50 frames, each
	/// with a deltaTime of 0.02.
	/// </summary>
	const float FrameSeconds = 0.02f;
	static readonly string[] Scenes = { "menu", "level", "level2" };
	/// <summary>
	/// Kept in creation order, which is the order Send delivers messages in and Show prints lines
	/// in.
	/// </summary>
	public readonly List<GameObject> objects = new List<GameObject>();

	/// <summary>
	/// Screen size and time scale are set before the first load, so menu's Awake reads a height of
	/// 600 and takes a font size of 600 / 20 = 30.
	/// </summary>
	public Host ()
	{
		Screen.width = 800;
		Screen.height = 600;
		Time.timeScale = 1;
		Load("menu");
	}

	public static void Main ()
	{
		Host host = new Host();
		Console.WriteLine(host.Show());
		for (string line; (line = Console.ReadLine()) != null; )
			Console.WriteLine(host.Do(line));
	}

	public GameObject Find (string name) { return objects.FirstOrDefault(o => o.name == name); }

	GameObject Add (string name)
	{
		GameObject o = new GameObject(name);
		objects.Add(o);
		return o;
	}

	// Builds the scene anew; what the scripts keep in statics or PlayerPrefs stays.
	public void Load (string scene)
	{
		// The old objects get no further message and are no longer reached by Send, Show or Find.
		objects.Clear();
		if (scene == "menu") {
			Add("menu").AddComponent<menu>();
			GameObject options = Add("settings");
			options.AddComponent<AudioSource>();
			settings choices = options.AddComponent<settings>();
			choices.suono = new AudioClip("click", 0.2f);
			choices.stile = new GUIStyle();
			Add("prova").AddComponent<prova>();
		} else {
			GameObject player = Add("player");
			GameObject friend = Add("nigel");
			friend.AddComponent<AudioSource>();
			nigel follower = friend.AddComponent<nigel>();
			follower.player = player.transform;
			follower.velocitaAmico = 5;
			follower.distanzaAmico = 10;
			follower.distanzaAmicoBonus = 1;
			follower.suono = new AudioClip("nigel", 1);
			Add("time bonus").AddComponent<rotazioneTimeBonus>();
			Add("spinner").AddComponent<spinner>();
			GameObject music = Add("music");
			music.AddComponent<music>();
			// Made a child of the music object's transform, so Transform.Find("musica") on that
			// transform returns it.
			Add("musica").transform.parent = music.transform;
			GameObject button = Add("mobile button");
			button.AddComponent<GUITexture>().enabled = false;
			button.AddComponent<mobilebutton>();
			GameObject darken = Add("darken screen");
			darken.AddComponent<GUITexture>().enabled = false;
			GUIText caption = Add("paused text").AddComponent<GUIText>();
			caption.enabled = false;
			// Only "level" gets pauseonly; any other name that is not "menu", in practice
			// "level2", gets pausewithmenu with its resume text and resume graphics.
			if (scene == "level") {
				pauseonly pause = Add("pause").AddComponent<pauseonly>();
				pause.darkenScreen = darken;
				pause.pausedText = caption;
			} else {
				pausewithmenu pause = Add("pause").AddComponent<pausewithmenu>();
				pause.darkenScreen = darken;
				pause.pausedText = caption;
				pause.resumeText = Add("resume text").AddComponent<GUIText>();
				pause.resumeGraphics = Add("resume graphics");
				// Inactive from the start, so Send skips it until SetActive(true) is called on it.
				pause.resumeGraphics.SetActive(false);
			}
		}
		// Every object gets Awake before any gets Start, so values set in Awake, like menu.dim,
		// are ready in every Start; the Paint after fills the labels for the first Show.
		Send("Awake");
		Send("Start");
		Paint();
	}

	void Send (string message)
	{
		foreach (GameObject o in objects)
			if (o.activeSelf) o.SendMessage(message);
	}

	void Paint ()
	{
		GUILayout.labels.Clear();
		Send("OnGUI");
	}

	// One frame, then the input of that frame is released.
	void Frame ()
	{
		// deltaTime is 0.02 times the time scale, so while the scale is 0 every frame has a
		// deltaTime of 0 and Time.time stands still.
		Time.Frame(FrameSeconds);
		Send("Update");
		Paint();
		// Released after Paint, so Update and OnGUI of this frame both see the input and the next
		// frame sees none.
		Input.keyDown = null;
		Input.mouseDown = false;
		GUILayout.clicked = null;
	}

	public string Do (string line)
	{
		// Runs of spaces count as one, so "button  Try  Notification" gives rest "Try
		// Notification".
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = string.Join(" ", words.Skip(1));
		// n[i] holds word i + 1, so "click 790 590" gives n = {790, 590, 0}.
		float[] n = new float[words.Length];
		// True when every word after the first parses as an invariant-culture float, and also when
		// there is none, so each numeric case checks its word count too.
		bool numbers = words.Skip(1).Select((word, i) => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out n[i])).All(ok => ok);
		switch (words.FirstOrDefault()) {
		case "wait" when numbers && words.Length == 2:
			// Rounds to whole frames: "wait 2.1" runs 105 frames; a negative time runs none.
			for (int i = 0; i < Math.Round(n[0] / FrameSeconds); i++) Frame();
			break;
		case "key" when words.Length == 2:
			Input.keyDown = words[1];
			Frame();
			break;
		case "click" when numbers && words.Length == 3:
			Input.mousePosition = new Vector3(n[0], n[1], 0);
			Input.mouseDown = true;
			Frame();
			break;
		case "button" when rest != "":
			GUILayout.clicked = rest;
			Frame();
			Paint(); // the repaint after an input event shows the new mark
			break;
		// Moves the player without running a frame; the Find check sends the menu scene, which has
		// no player, to the usage reply.
		case "player" when numbers && words.Length == 4 && Find("player") != null:
			Find("player").transform.position = new Vector3(n[0], n[1], n[2]);
			break;
		case "load" when words.Length == 2 && Scenes.Contains(words[1]):
			Load(words[1]);
			break;
		default:
			return "usage: wait SECONDS | key NAME | click X Y | button LABEL | player X Y Z | load SCENE";
		}
		return Show();
	}

	public string Show ()
	{
		string screen = "time scale " + Time.timeScale.ToString(CultureInfo.InvariantCulture);
		foreach (GameObject o in objects) {
			screen += "\n" + o.name + (o.activeSelf ? ": active" : ": inactive") + ", position " + Format(o.transform.position) + ", rotation " + Format(o.transform.eulerAngles);
			// The cast gives both operands of ?? one type; an object with both shows its
			// GUITexture.
			Behaviour shown = (Behaviour)o.GetComponent<GUITexture>() ?? o.GetComponent<GUIText>();
			if (shown != null) screen += ", " + shown.GetType().Name + (shown.enabled ? " on" : " off");
		}
		return screen + "\nlabels: " + string.Join(" | ", GUILayout.labels);
	}

	static string Format (Vector3 v)
	{
		// Up to three decimals in invariant culture: 0.025 prints as 0.025 and 90 as 90.
		return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", v.x, v.y, v.z);
	}
}
