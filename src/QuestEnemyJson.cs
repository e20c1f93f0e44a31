using System;

namespace Galmeza
{
	/// <summary>
	/// Chooses the boss of the room the player fights.
	/// </summary>
	[Serializable]
	public class QuestEnemyJson
	{
		public int bossId;
	}
}
