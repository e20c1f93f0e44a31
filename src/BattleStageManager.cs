namespace Galmeza
{
	/// <summary>
	/// The battle under way: its stage, and what the server sent when it started.
	/// </summary>
	public static class BattleStageManager
	{
		public static MStage mStage;
		public static BattleStartDto info;

		/// <summary>
		/// True when the battle is one of a co-op quest's room.
		/// </summary>
		public static bool IsQuest()
		{
			return RealTimeQuestManager.IsQuest();
		}
	}
}
