namespace Galmeza
{
	public static class ApiConst
	{
		/// <summary>
		/// retryFlag of a battle start: a first start, or the resume of a battle under way.
		/// </summary>
		public const int BATTLE_START_FRIST = 0;
		public const int BATTLE_START_RES = 1;
	}
}
