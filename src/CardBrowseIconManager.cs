/*
 * Fills the icons of a scrolling card browser. Initialize stores the browse mode, the card list
 * and the selected list, and builds the current stage's special-effect lists. FindCardIcon then
 * binds one icon to the card at an index, marks it if selected, and shows the special effect when
 * the card id or character color is listed. Initialize must run before FindCardIcon, because the
 * effect lists are only created there.
 */
using System;
using System.Collections.Generic;

namespace Galmeza
{
	public class CardBrowseIconManager : CustomMonoBehaviour
	{
		private CardBrowseManager.Mode selectMode;

		private List<UserCardDto> uCardList;

		public List<UserCardDto> selectedCardList;

		public List<string> specialEffectCids;

		public List<string> specialEffectColors;

		public Action<CardIcon> OnClickCardIconEvent;

		public void Initialize(CardBrowseManager.Mode selectMode, List<UserCardDto> uCardList, List<UserCardDto> selectedCardList)
		{
			this.selectMode = selectMode;
			this.uCardList = uCardList;
			// Kept by reference, so later changes to this list appear on the next UpdateSetState.
			this.selectedCardList = selectedCardList;
			SetSpecialEffectList();
		}

		public CardIcon FindCardIcon(CardIcon cardIcon, int index)
		{
			// A null list or an index past its end leaves the icon as it was and returns it.
			if (uCardList != null && index < uCardList.Count)
			{
				UserCardDto userCardDto = uCardList[index];
				cardIcon.SetUp(userCardDto, OnClickCardIconEvent);
				cardIcon.gameObject.name = cardIcon.mCard.strCid;
				UpdateSetState(cardIcon, index);
				// Colors are matched by their enum name from ToString against the comma-split
				// target ids.
				if (specialEffectCids.Contains(cardIcon.uCard.mCard.strCid) || specialEffectColors.Contains(cardIcon.uCard.mCharacter.color.ToString()))
				{
					cardIcon.DispSpecialEffect(true);
				}
			}
			return cardIcon;
		}

		public void UpdateState(CardIcon cardIcon, int index)
		{
			if (uCardList != null && index < uCardList.Count)
			{
				cardIcon.UpdateState();
			}
		}

		public void UpdateSetState(CardIcon cardIcon, int index)
		{
			if (uCardList != null && index < uCardList.Count)
			{
				bool isSelected = false;
				int selectedIndex = 0;
				// Selection is matched by card cid, and the first match gives the position.
				// Example: in Favorite mode, a card at selected index 2 gets a label ending in 3.
				for (int i = 0; i < selectedCardList.Count; i++)
				{
					UserCardDto userCardDto = selectedCardList[i];
					if (userCardDto.mCard.cid == cardIcon.mCard.cid)
					{
						isSelected = true;
						selectedIndex = i;
						break;
					}
				}
				if (isSelected)
				{
					if (selectMode == CardBrowseManager.Mode.Favorite)
					{
						cardIcon.DispSet(true, "公開設定" + (selectedIndex + 1));
					}
					else
					{
						cardIcon.DispSet(true, "デッキにセット");
					}
				}
				else
				{
					cardIcon.DispSet(false, string.Empty);
				}
			}
		}

		public void SetSpecialEffectList()
		{
			// Rebuilt on each call, so entries from an earlier stage are dropped. If the stage or
			// its effect data is missing, both lists stay empty.
			specialEffectCids = new List<string>();
			specialEffectColors = new List<string>();
			MStage stageData = MasterDataStage.GetStageData(SceneChangeManager.CurrentStageIndex);
			if (stageData != null)
			{
				List<MSpecialEffect> specialeffectData = SpecialEffectManager.GetSpecialeffectData(stageData, 5);
				if (specialeffectData == null)
				{
					return;
				}
				{
					foreach (MSpecialEffect item in specialeffectData)
					{
						if (item == null)
						{
							continue;
						}
						switch ((SpecialEffect.Target)item.target)
						{
						case SpecialEffect.Target.CARD:
						{
							// Entries are added exactly as split, with no trimming.
							string[] cids = item.targetIds.Split(',');
							specialEffectCids.AddRange(cids);
							break;
						}
						case SpecialEffect.Target.COLOR:
						{
							string[] colors = item.targetIds.Split(',');
							specialEffectColors.AddRange(colors);
							break;
						}
						}
					}
					return;
				}
			}
		}
	}
}
