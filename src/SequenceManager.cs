namespace Galmeza
{
	/// <summary>
	/// The battle's sequence: how it ended, NONE while it goes on.
	/// </summary>
	public static class SequenceManager
	{
		public enum EndCondition
		{
			NONE,
			CLEAR,
			GAME_OVER,
			GIVE_UP,
			TIME_UP,
		}

		public static EndCondition endCond;
	}
}
