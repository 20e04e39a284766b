// A plain stand-in of the device's local notifications: it prints and keeps each notification.
using System;
using System.Collections.Generic;
using UnityEngine;

public class LocalNotification
{
	public enum NotificationExecuteMode { Inexact }

	public static readonly List<(int id, long delay, string title, string message)> sent = new List<(int, long, string, string)>();

	public static void SendNotification (int id, long delay, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon, NotificationExecuteMode executeMode)
	{
		sent.Add((id, delay, title, message));
		Console.WriteLine("notification " + id + " in " + delay + " s: " + title + ": " + message);
	}
}
