using System;

namespace Galmeza
{
	/// <summary>
	/// A bonus condition of a player: how far the player is towards what it needs.
	/// </summary>
	[Serializable]
	public class RoomBonusJson
	{
		public string title;
		public int userValue;
		public int needValue;
	}
}
