using System;

namespace Galmeza
{
	/// <summary>
	/// A deck the user owns and its level's limits.
	/// </summary>
	[Serializable]
	public class UserDeckDto
	{
		public int deckId;
		public MDeckLevelUp mDeckLevelUp;
	}
}
