// A plain stand-in of the Unity engine: only the members that the game's scripts call, so that
// they build and run here. The members marked "host's part" are set by the program that plays the
// engine (example/), not by the scripts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public readonly Transform transform;
		readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name) { this.name = name; transform = AddComponent<Transform>(); }

		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component { return components.OfType<T>().FirstOrDefault(); }

		// Calls the method of that name, public or private, on each script of the object.
		public void SendMessage (string methodName)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>()) {
				MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
				if (method != null) method.Invoke(script, null);
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class MonoBehaviour : Behaviour { }

	public class Transform : Component
	{
		public Vector3 position;
		Vector3 angles;
		readonly List<Transform> children = new List<Transform>();

		// In degrees, each read back within 0-360.
		public Vector3 eulerAngles {
			get { return angles; }
			set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}
		static float Wrap (float degrees) { degrees %= 360; return degrees < 0 ? degrees + 360 : degrees; }

		public void Rotate (Vector3 by) { eulerAngles = new Vector3(angles.x + by.x, angles.y + by.y, angles.z + by.z); }

		// Turns to face the target: yaw about Y from +Z, pitch about X positive downwards.
		public void LookAt (Transform target)
		{
			float x = target.position.x - position.x, down = position.y - target.position.y, z = target.position.z - position.z;
			float toDegrees = 180 / (float)Math.PI;
			eulerAngles = new Vector3((float)Math.Atan2(down, Math.Sqrt(x * x + z * z)) * toDegrees, (float)Math.Atan2(x, z) * toDegrees, 0);
		}

		public Transform parent { set { value.children.Add(this); } }
		public Transform Find (string name) { return children.FirstOrDefault(child => child.gameObject.name == name); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	// Nothing here draws or colours, so these keep no values.
	public struct Rect { public Rect (float x, float y, float width, float height) { } }
	public struct Color32 { public Color32 (byte r, byte g, byte b, byte a) { } }

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;

		// Host's part: runs the clock for one frame of that many seconds.
		public static void Frame (float seconds) { deltaTime = seconds * timeScale; time += deltaTime; }
	}

	public static class Input
	{
		public static Vector3 mousePosition; // in pixels from the bottom-left
		public static string keyDown; // host's part: the key that is down in this frame
		public static bool mouseDown; // host's part: whether the button goes down in this frame

		public static bool GetKeyDown (string name) { return keyDown == name; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && mouseDown; }
	}

	public static class Screen { public static int width, height; } // the host sets the size

	public class Camera
	{
		public static readonly Camera main = new Camera();
		public Vector3 ScreenToViewportPoint (Vector3 pixels) { return new Vector3(pixels.x / Screen.width, pixels.y / Screen.height, pixels.z); }
	}

	// The device's store: ints kept in a small file in the working folder.
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";

		static Dictionary<string, int> Read ()
		{
			if (!File.Exists(FileName)) return new Dictionary<string, int>();
			return File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
		}

		public static int GetInt (string key) { int value; Read().TryGetValue(key, out value); return value; }

		public static void SetInt (string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(FileName, prefs.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	// A blank placeholder for the sound assets.
	public class AudioClip
	{
		public string name;
		public float length;
		public AudioClip (string name, float length) { this.name = name; this.length = length; }
	}

	// The device's speaker: prints the clips it plays and keeps them.
	public class AudioSource : Behaviour
	{
		public readonly List<AudioClip> played = new List<AudioClip>();
		public void PlayOneShot (AudioClip clip) { played.Add(clip); Console.WriteLine("sound: " + clip.name); }
	}

	public class Font { }
	public class GUIStyle { public int fontSize; }
	public class GUITexture : Behaviour { }
	public class GUIText : Behaviour { public Font font; }

	// The renderer's part of OnGUI: keeps the labels drawn in the last pass.
	public static class GUILayout
	{
		public static readonly List<string> labels = new List<string>();
		public static string clicked; // host's part: the label, its mark aside, of the button clicked in this pass

		public static void BeginArea (Rect area) { }
		public static void EndArea () { }

		public static bool Button (string text, GUIStyle style)
		{
			labels.Add(text);
			return text.TrimStart('•', ' ') == clicked;
		}
	}

	public enum SystemLanguage { English, Italian }

	public static class Application
	{
		// The device's language, from LANG.
		public static SystemLanguage systemLanguage {
			get { return (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("it") ? SystemLanguage.Italian : SystemLanguage.English; }
		}
	}
}
