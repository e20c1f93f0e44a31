using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
	/// <summary>
	/// A row of a card's skill in slot index: its name, description and the card's level of it.
	/// </summary>
	public class GashaSkillVewDataUi : CustomMonoBehaviour
	{
		[SerializeField]
		Text nameText;
		[SerializeField]
		Text descriptionText;
		[SerializeField]
		Text levelText;

		public void initSkill(UserCardDto card, MSkill skill, int index)
		{
			int[] levels = card.tUserCard == null ? null : new[] { card.tUserCard.bsLevel1, card.tUserCard.bsLevel2, card.tUserCard.bsLevel3, card.tUserCard.bsLevel4 };
			Show(skill, levels, index);
		}

		public void initSSkill(UserCardDto card, MSkill skill, int index)
		{
			int[] levels = card.tUserCard == null ? null : new[] { card.tUserCard.ssLevel1, card.tUserCard.ssLevel2 };
			Show(skill, levels, index);
		}

		void Show(MSkill skill, int[] levels, int index)
		{
			nameText.text = skill.name;
			descriptionText.text = skill.description;
			levelText.text = levels == null ? string.Empty : "Lv." + levels[index];
		}
	}
}
