using System;

namespace Galmeza
{
	/// <summary>
	/// The damage a finished battle dealt to a boss.
	/// </summary>
	[Serializable]
	public class QuestRoomDamageJson
	{
		public int bossId;
		public int damage;
	}
}
