// Stand-in for the Unity engine (UnityEngine): the device side. There is no screen, keyboard or
// GPU here: no key is ever down, immediate-mode GUI draws nothing and reports only the clicks the
// host asks for (Host.ClickGui), and the quality settings are plain values.
namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27,
		RightArrow = 275,
		LeftArrow = 276,
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key) { return false; }
		public static bool GetKeyUp(KeyCode key) { return false; }
	}

	public static class Screen
	{
		public static int height = 1334;
	}

	public static class GUI
	{
		public static bool Button(Rect position, string text) { return Host.guiClicks.Remove(text); }
		public static void Label(Rect position, string text) { }
	}

	public static class QualitySettings
	{
		public static readonly string[] names = { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" };
		public static int vSyncCount = 1;
		static int level = 3;

		public static int GetQualityLevel() { return level; }
		public static void IncreaseLevel() { level = Mathf.Min(level + 1, names.Length - 1); }
		public static void DecreaseLevel() { level = Mathf.Max(level - 1, 0); }
	}
}
