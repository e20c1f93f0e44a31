using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
	/// <summary>
	/// The parameters of a card the user does not own: each from its minimum to its maximum.
	/// </summary>
	public class GashaCardBaseParam : CustomMonoBehaviour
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
			MCard m = card.mCard;
			levelText.text = m.limitLevel.ToString();
			hpText.text = m.hpMin + "～" + m.hpMax;
			atkText.text = m.atkMin + "～" + m.atkMax;
			defText.text = m.defMin + "～" + m.defMax;
			spdText.text = m.spdMin + "～" + m.spdMax;
		}
	}
}
