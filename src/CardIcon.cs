using System;
using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
	/// <summary>
	/// A card in a list: its name, its favourite mark, the stage-bonus highlight and the label of
	/// what it is set to. A click hands the icon to the list.
	/// </summary>
	public class CardIcon : CustomMonoBehaviour
	{
		[SerializeField]
		Text nameText;
		[SerializeField]
		GameObject favoriteMark;
		[SerializeField]
		GameObject specialEffect;
		[SerializeField]
		GameObject setLabel;
		[SerializeField]
		Text setText;

		public UserCardDto uCard;
		public MCard mCard;
		Action<CardIcon> onClick;

		public void SetUp(UserCardDto card, Action<CardIcon> onClick)
		{
			uCard = card;
			mCard = card.mCard;
			this.onClick = onClick;
			nameText.text = mCard.name;
			DispSpecialEffect(false);
			UpdateState();
		}

		/// <summary>
		/// Shows the card's state as it is now: its favourite mark.
		/// </summary>
		public void UpdateState()
		{
			favoriteMark.SetActive(uCard.tUserCard != null && uCard.tUserCard.favoriteFlag == 1);
		}

		public void DispSpecialEffect(bool display)
		{
			specialEffect.SetActive(display);
		}

		public void DispSet(bool display, string text)
		{
			setLabel.SetActive(display);
			setText.text = text;
		}

		public void OnClick()
		{
			if (onClick != null) {
				onClick(this);
			}
		}
	}
}
