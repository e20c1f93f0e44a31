using System;

namespace Galmeza
{
	/// <summary>
	/// The reply of the battle actions.
	/// </summary>
	[Serializable]
	public class BattleForm
	{
		public BattleStartDto battleStartDto;
		public BattleUserDto battleUserDto;
		public BattleClearDto battleClearDto;
	}
}
