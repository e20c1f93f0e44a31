using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
	/// <summary>
	/// A row of a card's skill: slots 0 to 3 are its normal skills, 4 and 5 its super skills.
	/// </summary>
	public class SkillViewDataUi : CustomMonoBehaviour
	{
		[SerializeField]
		Text nameText;
		[SerializeField]
		Text descriptionText;
		[SerializeField]
		Text levelText;

		public void Initialize(UserCardDto card, MSkill skill, int index)
		{
			TUserCard user = card.tUserCard;
			int[] levels = { user.bsLevel1, user.bsLevel2, user.bsLevel3, user.bsLevel4, user.ssLevel1, user.ssLevel2 };
			nameText.text = skill.name;
			descriptionText.text = skill.description;
			levelText.text = "Lv." + levels[index] + "/" + skill.limitLevel;
		}
	}
}
