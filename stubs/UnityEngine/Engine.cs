// Stand-in for the Unity engine (UnityEngine): time, yield instructions, the console log and the
// application. Time moves by one frame of Application.targetFrameRate (30 when unset, as on mobile)
// at each Host.RunFrame.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static int frameCount { get; private set; }

		internal static void Advance()
		{
			float frame = 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30);
			frameCount++;
			deltaTime = frame * timeScale;
			time += deltaTime;
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		internal float until;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	public static class Debug
	{
		public static bool isDebugBuild { get { return true; } }

		public static void Log(object message) { Console.WriteLine(message); }
		public static void Log(object message, Object context) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); }
		public static void Break() { LogWarning("Debug.Break"); }
	}

	public static class Application
	{
		public static int targetFrameRate = -1;

		/// <summary>The last page opened; a browser is the device's.</summary>
		internal static string openedUrl;

		/// <summary>True once Quit was called.</summary>
		internal static bool quit;

		public static void OpenURL(string url) { openedUrl = url; }
		public static void Quit() { quit = true; }

		/// <summary>From the environment variable GALMEZA_DATA_PATH, else the folder "persistent"
		/// under the working directory.</summary>
		public static string persistentDataPath
		{
			get { return Environment.GetEnvironmentVariable("GALMEZA_DATA_PATH") ?? Path.GetFullPath("persistent"); }
		}
	}
}
