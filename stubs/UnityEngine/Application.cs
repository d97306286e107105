// Stand-in for the Unity engine's Application: level loading through Engine's scene builders, quitting, paths.
using System;
using System.IO;

namespace UnityEngine {
	public static class Application {
		public static string loadedLevelName { get; internal set; } = "";

		public static int loadedLevel { get; internal set; }

		// From the BOXING_DATA_PATH environment variable, else a "data" folder beside the running assembly; made if missing.
		public static string persistentDataPath {
			get {
				string path = Environment.GetEnvironmentVariable("BOXING_DATA_PATH");
				if (string.IsNullOrEmpty(path)) path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static void LoadLevel(string name) {
			Engine.RequestLoad(name);
		}

		public static AsyncOperation LoadLevelAsync(string name) {
			return Engine.RequestLoad(name);
		}

		public static void Quit() {
			Engine.Quit();
		}
	}
}
