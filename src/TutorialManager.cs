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

		/// <summary>
		/// The tutorial stages, in the order they are played.
		/// </summary>
		public const int TutorialStageId_Movie1 = 1;
		public const int TutorialStageId_1 = 2;
		public const int TutorialStageId_2 = 3;
		public const int TutorialStageId_3 = 4;
		public const int TutorialStageId_Movie2 = 5;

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

		public static void TutorialMovieEnd(RequestQueuePack pack)
		{
			RegistStep(pack, TutorialStageId_Movie1);
		}

		public static void TutorialStage1End(RequestQueuePack pack)
		{
			RegistStep(pack, TutorialStageId_1);
		}

		public static void TutorialStage2End(RequestQueuePack pack)
		{
			RegistStep(pack, TutorialStageId_2);
		}

		public static void TutorialStage3End(RequestQueuePack pack)
		{
			RegistStep(pack, TutorialStageId_3);
		}

		public static void TutorialMovie2End(RequestQueuePack pack)
		{
			RegistStep(pack, TutorialStageId_Movie2);
		}

		/// <summary>
		/// Adds to the pack the request that records the tutorial step (its stage) as finished.
		/// </summary>
		static void RegistStep(RequestQueuePack pack, int step)
		{
			Api.AddReqeustQueueData<UserForm>(pack, new RegistTutorialDto { step = step }, form => { });
		}
	}
}
