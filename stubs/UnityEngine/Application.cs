// Stands in for the Unity engine: loading scenes, and the player's saved settings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class Application {

		public static string loadedLevelName { get; private set; }

		static string levelToLoad;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel (string name) {
			levelToLoad = name;
		}

		/// <summary>Drops what isn't kept and has the host build the scene that is asked for.</summary>
		internal static void EndFrame (Action<string> buildScene) {
			if (levelToLoad != null) {
				GameObject.scene.RemoveAll(o => !o.kept);
				loadedLevelName = levelToLoad;
				levelToLoad = null;
				buildScene(loadedLevelName);
			}
		}
	}

	/// <summary>
	/// Ints kept in a file, so that they survive a restart: PLAYER_PREFS names it, else
	/// PlayerPrefs.txt in the working folder.
	/// </summary>
	public static class PlayerPrefs {

		public static string path = Environment.GetEnvironmentVariable("PLAYER_PREFS") ?? "PlayerPrefs.txt";

		static Dictionary<string, int> Read () => !File.Exists(path) ? new Dictionary<string, int>()
			: File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));

		public static int GetInt (string key) => Read().TryGetValue(key, out int value) ? value : 0;

		public static void SetInt (string key, int value) {
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}
}
