using System;
using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// The player's save data; the field names are the JSON keys.
	/// </summary>
	[Serializable]
	public class DatabaseUserJson
	{
		public UserDataBasis userdata_basis = new UserDataBasis();
		public List<UserDataSetlist> userdata_setlist = new List<UserDataSetlist>();
		public List<UserDataWeapon> userdata_weapons = new List<UserDataWeapon>();
	}
}
