using System;
using System.IO;
using UnityEngine;

/// <summary>The player run as a user runs it: from the splash, on typed lines, with saved settings of its own.</summary>
static class Session {

	public static void Begin () {
		GameObject.scene.Clear();
		PlayerPrefs.path = Path.GetTempFileName();
		Player.Begin();
	}

	/// <summary>Types the lines; returns what the player printed.</summary>
	public static string Type (params string[] lines) {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach (string line in lines) {
			Player.Command(line);
		}
		return output.ToString();
	}
}
