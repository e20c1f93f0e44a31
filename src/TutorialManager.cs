using System;

namespace Galmeza
{
	/// <summary>
	/// The tutorial under way and the action that runs when it ends (TutorialUi.SetEnd).
	/// </summary>
	public static class TutorialManager
	{
		public enum TutorialType
		{
			TutorialDeckGet,
			TutorialDeckGet2,
		}

		internal static TutorialType? current;
		static Action endAction;

		/// <summary>
		/// Starts the tutorial of the type in place of any under way.
		/// </summary>
		public static void SetTutorial(TutorialType type, Action onEnd)
		{
			current = type;
			endAction = onEnd;
		}

		internal static void End(bool isComplete)
		{
			Action action = endAction;
			current = null;
			endAction = null;
			if (isComplete && action != null) {
				action();
			}
		}

		/// <summary>
		/// Forgets the tutorial under way, as for a new player.
		/// </summary>
		public static void ResetFlags()
		{
			current = null;
			endAction = null;
		}
	}
}
