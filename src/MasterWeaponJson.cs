/*
 * Serializable wrapper holding a list of MasterWeapon entries in Weapon.
 */
using System;
using System.Collections.Generic;

namespace Galmeza
{
	[Serializable]
	public struct MasterWeaponJson
	{
		public List<MasterWeapon> Weapon;
	}
}
