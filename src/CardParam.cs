namespace Galmeza
{
	/// <summary>
	/// A card's parameters at its level: from the master's minimum at level 1 up to its maximum at
	/// the card's limit level.
	/// </summary>
	public static class CardParam
	{
		public static int hp(UserCardDto card)
		{
			return AtLevel(card, card.mCard.hpMin, card.mCard.hpMax);
		}

		public static int atk(UserCardDto card)
		{
			return AtLevel(card, card.mCard.atkMin, card.mCard.atkMax);
		}

		public static int def(UserCardDto card)
		{
			return AtLevel(card, card.mCard.defMin, card.mCard.defMax);
		}

		public static int spd(UserCardDto card)
		{
			return AtLevel(card, card.mCard.spdMin, card.mCard.spdMax);
		}

		/// <summary>
		/// The card's limit-break level: how many times its limit was broken.
		/// </summary>
		public static int CalcLimitLevel(UserCardDto card)
		{
			return card.limitBreakQuantity;
		}

		static int AtLevel(UserCardDto card, int min, int max)
		{
			int level = card.tUserCard == null ? 1 : card.tUserCard.level;
			int limitLevel = card.mCard.limitLevel;
			if (limitLevel <= 1 || level >= limitLevel) {
				return max;
			}
			return min + (max - min) * (UnityEngine.Mathf.Max(level, 1) - 1) / (limitLevel - 1);
		}
	}
}
