// Part of the stand-in for the Unity engine: application, resources, time, randomness, log, attributes and enums.
using System;
using System.IO;

namespace UnityEngine {
	public static class Application {
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>The level is loaded at the end of the frame.</summary>
		public static void LoadLevel(string name) { EngineHost.pendingLoad = name; }
		/// <summary>
		/// Unity closes the player here; this stub only logs the call and keeps running.
		/// </summary>
		public static void Quit() { Debug.Log("Application.Quit"); }
		public static void OpenURL(string url) {
			Console.WriteLine("OpenURL: " + url);
			EngineHost.LastUrl = url;
		}
		public static RuntimePlatform platform { get { return EngineHost.Platform; } }
		public static SystemLanguage systemLanguage { get { return EngineHost.Language; } }
		public static string persistentDataPath { get { return EngineHost.DataPath; } }
		public static string temporaryCachePath {
			get { return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "RoomEscapeStandIn")).FullName; }
		}
	}

	public static class Resources {
		/// <summary>What EngineHost.RegisterResource put under the path, else null.</summary>
		public static Object Load(string path) {
			Object asset;
			return EngineHost.resources.TryGetValue(path, out asset) ? asset : null;
		}
	}

	public static class Time {
		public static float deltaTime { get { return EngineHost.FrameSeconds; } }
	}

	/// <summary>Seeded, so every run draws the same numbers.</summary>
	public static class Random {
		const int Seed = 4;
		static System.Random _random = new System.Random(Seed);
		internal static void Reseed() { _random = new System.Random(Seed); }
		/// <summary>
		/// NextDouble never reaches 1, so max itself is never returned, whereas Unity's float Range
		/// includes max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)_random.NextDouble() * (max - min); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }

	public enum RuntimePlatform {
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4,
		WindowsWebPlayer = 5, WindowsEditor = 7, IPhonePlayer = 8, PS3 = 9, XBOX360 = 10, Android = 11,
		NaCl = 12, LinuxPlayer = 13, FlashPlayer = 15
	}

	public enum SystemLanguage {
		Chinese = 6, Dutch = 9, English = 10, French = 14, German = 15, Italian = 21, Japanese = 22,
		Korean = 23, Portuguese = 28, Russian = 30, Spanish = 34, Unknown = 40
	}
}
