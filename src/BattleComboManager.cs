namespace Galmeza
{
	public static class BattleComboManager
	{
		/// <summary>
		/// True while the battle is already won and the finishing combo plays.
		/// </summary>
		public static bool isVictoryMode;
	}
}
