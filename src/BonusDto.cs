using System;

namespace Galmeza
{
	/// <summary>
	/// A reward: its type (ITEM, GEM, CARD, LGD), the id of the thing and how many.
	/// </summary>
	[Serializable]
	public class BonusDto
	{
		public string type;
		public long id;
		public int quantity;
		public int rarity;
		public int boost;
	}
}
