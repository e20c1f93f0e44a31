/*
 * Basic player data: the set list selected, and the player's coin and diamond counts.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class UserDataBasis
	{
		public int selectSetlist;
		public int coin;
		public int diamond;
	}
}
