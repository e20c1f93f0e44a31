namespace Galmeza
{
	/// <summary>
	/// The values of ErrorDto.errorType for a battle the server refuses.
	/// </summary>
	public static class ErrorTypeConst
	{
		public const int ERR_BATTLE_V_ENERGY = 201;
		public const int ERR_BATTLE_CONSUME_ITEM = 202;
		public const int ERR_BATTLE_DECK_CARD = 203;
		public const int ERR_BATTLE_REPEAT = 204;
		public const int ERR_BATTLE_FINISH = 205;
		public const int ERR_BATTLE_RESTART = 206;
		public const int ERR_BATTLE_NO_DATA = 207;
	}
}
