using System;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>The player run as a user runs it: from the splash, on typed lines, with saved settings of its own.</summary>
static class Session {

	public static void Begin () {
		GameObject.scene.Clear();
		PlayerPrefs.path = Path.GetTempFileName();
		Player.Begin();
	}

	/// <summary>From the splash to the game, by the play button.</summary>
	public static void BeginGame () {
		Begin();
		Type("wait 2.1", "tap ButtonPlay", "wait 1.3");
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

	/// <summary>
	/// Plays for that much game time, a frame at a time: each frame taps the first of the names
	/// that is there, or waits; each second it shows the scene. Returns what the player printed.
	/// </summary>
	public static string Play (int seconds, params string[] names) {
		StringBuilder output = new StringBuilder();
		for (int frame = 1; frame <= seconds * 30; frame++) {
			string name = names.FirstOrDefault(n => GameObject.Find(n) != null);
			output.Append(Type(name != null ? "tap " + name : "wait 0.034"));
			output.Append(frame % 30 == 0 ? Type("show") : "");
		}
		return output.ToString();
	}
}
