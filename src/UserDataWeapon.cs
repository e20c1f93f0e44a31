using System;

namespace Galmeza
{
	/// <summary>
	/// A weapon the player owns: its own id, the id of its master row and the part it is for.
	/// </summary>
	[Serializable]
	public class UserDataWeapon
	{
		public int id;
		public int weaponId;
		public DefineEquipType equipType;

		public DefineEquipType GetEquipType()
		{
			return equipType;
		}
	}
}
