using System;

namespace Galmeza
{
	/// <summary>
	/// A row of the weapon master (JSON key Weapon).
	/// </summary>
	[Serializable]
	public class MasterWeapon
	{
		public int id;
	}
}
