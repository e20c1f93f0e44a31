namespace Galmeza
{
	public static class CardModelManager
	{
		/// <summary>
		/// The model's rarity of the card: N and N+ are Normal, R Rare, H Hero, L and V Legend.
		/// </summary>
		public static CardModel.Rarity GetRarity(MCard card)
		{
			switch ((Character.Rarity)card.rarity) {
				case Character.Rarity.R:
					return CardModel.Rarity.Rare;
				case Character.Rarity.H:
					return CardModel.Rarity.Hero;
				case Character.Rarity.L:
				case Character.Rarity.V:
					return CardModel.Rarity.Legend;
				default:
					return CardModel.Rarity.Normal;
			}
		}
	}
}
