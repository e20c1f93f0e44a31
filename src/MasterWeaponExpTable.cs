using System;

namespace Galmeza
{
	/// <summary>
	/// A row of the weapon growth table: the experience at which a weapon of the growth type
	/// reaches the level.
	/// </summary>
	[Serializable]
	public class MasterWeaponExpTable
	{
		public int type;
		public int experience;
		public int level;
	}
}
