namespace Galmeza
{
	/// <summary>
	/// The battle under way: its stage, and what the server sent when it started.
	/// </summary>
	public static class BattleStageManager
	{
		public static MStage mStage;
		public static BattleStartDto info;
	}
}
