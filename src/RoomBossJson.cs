using System;

namespace Galmeza
{
	/// <summary>
	/// A boss of a room: its hp, status, whether it is the main boss, its teams, and the damage it took.
	/// </summary>
	[Serializable]
	public class RoomBossJson
	{
		public int bossId;
		public string name;
		public int hpMax;
		public int hp;
		public int status;
		public int boss;
		public int[] sids;
		public RoomDamageJson[] damages;
	}
}
