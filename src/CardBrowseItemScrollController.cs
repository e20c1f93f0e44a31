/*
 * Scroll list controller that gives each slot to CardBrowseIconManager. SetItem fills a slot or
 * hides it past maxDisplay, and the two refresh methods rerun state updates on active slots only.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Galmeza
{
    public class CardBrowseItemScrollController : ItemScrollController
	{
		[SerializeField]
		private CardBrowseIconManager iconManager;

		protected override void SetItem(int index, GameObject item)
		{
			// Slots outside 0 to maxDisplay-1 are hidden rather than filled.
			if (index < 0 || index >= maxDisplay)
			{
				item.SetActive(false);
				return;
			}
			item.SetActive(true);
			CardIcon cardIcon = item.GetComponentInChildren<CardIcon>();
			cardIcon = iconManager.FindCardIcon(cardIcon, index);
		}

		public void UpdateStateAllActive()
		{
			List<RectTransform> itemRectList = itemScrollContent.itemRectList;

			// Inactive slots are skipped, and the position in itemRectList is passed as the card
			// index.
			for (int index = 0; index < itemRectList.Count; index++)
			{
				RectTransform r = itemRectList[index];
				if (!r.gameObject.activeSelf) continue;
				CardIcon cardIcon = r.gameObject.GetComponentInChildren<CardIcon>();
				iconManager.UpdateState(cardIcon, index);
			}
		}

		public void UpdateSetStateAllActive()
		{
			List<RectTransform> itemRectList = itemScrollContent.itemRectList;
			// Redraws the selection labels, for example after selectedCardList changes.
			for (int index = 0; index < itemRectList.Count; index++)
			{
				RectTransform r = itemRectList[index];
				if (!r.gameObject.activeSelf) continue;
				CardIcon cardIcon = r.gameObject.GetComponentInChildren<CardIcon>();
				iconManager.UpdateSetState(cardIcon, index);
			}
		}
	}
}
