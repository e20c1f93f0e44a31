using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
	/// <summary>
	/// The parameters of a card at its level (1 without a user record).
	/// </summary>
	public class FriendHomeCardParam : CustomMonoBehaviour
	{
		[SerializeField]
		Text levelText;
		[SerializeField]
		Text hpText;
		[SerializeField]
		Text atkText;
		[SerializeField]
		Text defText;
		[SerializeField]
		Text spdText;

		public void Initialize(UserCardDto card)
		{
			levelText.text = (card.tUserCard == null ? 1 : card.tUserCard.level) + "/" + card.mCard.limitLevel;
			hpText.text = CardParam.hp(card).ToString();
			atkText.text = CardParam.atk(card).ToString();
			defText.text = CardParam.def(card).ToString();
			spdText.text = CardParam.spd(card).ToString();
		}
	}
}
