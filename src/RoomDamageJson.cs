using System;

namespace Galmeza
{
	/// <summary>
	/// Damage a boss took: how much, and its hp before and after.
	/// </summary>
	[Serializable]
	public class RoomDamageJson
	{
		public int value;
		public int before;
		public int after;
	}
}
