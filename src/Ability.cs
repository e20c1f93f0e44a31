using System.Collections.Generic;

namespace Galmeza
{
	public static class Ability
	{
		/// <summary>
		/// The texts of the card's ability effects (MCard.abefIds, a comma-separated list), or null
		/// when it has none.
		/// </summary>
		public static List<MAbilityEffectText> GetAbilityText(MCard card)
		{
			if (string.IsNullOrEmpty(card.abefIds)) {
				return null;
			}
			var texts = new List<MAbilityEffectText>();
			foreach (string id in card.abefIds.Split(',')) {
				MAbilityEffect effect = MasterDataAbilityEffect.GetAbilityEffectData(int.Parse(id));
				MAbilityEffectText text = effect == null ? null : MasterDataAbilityEffectText.GetAbilityEffectTextData(effect.abefTxtId);
				if (text != null) {
					texts.Add(text);
				}
			}
			return texts;
		}
	}
}
