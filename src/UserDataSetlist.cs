using System;
using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// One set list: the ids of the player's weapons equipped on each part.
	/// </summary>
	[Serializable]
	public class UserDataSetlist
	{
		public List<int> headList = new List<int>();
		public List<int> bodyList = new List<int>();
		public List<int> legList = new List<int>();
		public List<int> weaponList = new List<int>();
	}
}
