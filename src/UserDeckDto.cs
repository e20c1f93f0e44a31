using System;
using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// A deck the user owns: its cards and its level's limits.
	/// </summary>
	[Serializable]
	public class UserDeckDto
	{
		public int deckId;
		public List<long> listCid;
		public MDeckLevelUp mDeckLevelUp;
	}
}
