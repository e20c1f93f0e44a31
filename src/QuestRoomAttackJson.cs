using System;

namespace Galmeza
{
	/// <summary>
	/// Damage dealt to a boss so far in the battle under way.
	/// </summary>
	[Serializable]
	public class QuestRoomAttackJson
	{
		public int bossId;
		public int damage;
	}
}
