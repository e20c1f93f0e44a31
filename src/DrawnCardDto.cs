using System;

namespace Galmeza
{
	/// <summary>
	/// A card drawn from a gacha: the card after the draw and before it (null when new), and what came with it.
	/// </summary>
	[Serializable]
	public class DrawnCardDto
	{
		public UserCardDto afterUserCardDto;
		public UserCardDto beforeUserCardDto;
		public int coinQuantity;
		public int manaQuantity;
	}
}
