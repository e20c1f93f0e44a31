/*
 * Static helpers for card browsing. The first records a filter choice in shared scene-change
 * state. The others cut a card list to a count chosen by a mode index and give that count's label.
 */
using System.Collections.Generic;

namespace Galmeza
{
	public class CardBrowseFilter
	{
		/// <summary>
		/// Plays the touch sound. For modes 0 to 5 it stores the matching selection constant and
		/// card list on SceneChangeManager; other modes set nothing. The input list is never read
		/// and the result is always null, so callers must read SceneChangeManager.FilterUserCard.
		/// </summary>
		public static List<UserCardDto> FilterUserCard(List<UserCardDto> uCardList, int filterMode)
		{
			AtomSoundManager.PlaySe(SeCue.button_touch);
			switch (filterMode)
			{
			case 0:
				SceneChangeManager.SelectGalmeza = SceneChangeManager.RECENTLY;
				SceneChangeManager.FilterUserCard = PartyManager.GetRecentlyCardList(100);
				break;
			case 1:
				SceneChangeManager.SelectGalmeza = SceneChangeManager.REGIST;
				SceneChangeManager.FilterUserCard = DeckManager.GetAllUserCard();
				break;
			case 2:
				SceneChangeManager.SelectGalmeza = SceneChangeManager.FAVORITE;
				SceneChangeManager.FilterUserCard = CardUtility.GetFavoriteCardList();
				break;
			case 3:
				SceneChangeManager.SelectGalmeza = SceneChangeManager.SUPERSKILL;
				SceneChangeManager.FilterUserCard = CardUtility.GetSuperSkillCardList();
				break;
			case 4:
				SceneChangeManager.SelectGalmeza = SceneChangeManager.LIMITBREAK;
				SceneChangeManager.FilterUserCard = CardUtility.GetLimitBreakCardList();
				break;
			case 5:
				SceneChangeManager.SelectGalmeza = SceneChangeManager.GALMEZA_ALL;
				SceneChangeManager.FilterUserCard = DeckManager.GetAllUserCard();
				break;
			}
			return null;
		}

		/// <summary>
		/// Returns the first N cards, with N from GetNumFilterCount. A negative N, or a list no
		/// longer than N, returns the same list instance. Example: mode 1 on 80 cards gives a new
		/// list of cards 0 to 49.
		/// </summary>
		public static List<UserCardDto> NumFilterUserCard(List<UserCardDto> uCardList, int numFilterMode)
		{
			int numFilterCount = GetNumFilterCount(numFilterMode);
			if (numFilterCount < 0)
			{
				return uCardList;
			}
			if (uCardList.Count <= numFilterCount)
			{
				return uCardList;
			}
			return uCardList.GetRange(0, numFilterCount);
		}

		public static int GetNumFilterCount(int numFilterMode)
		{
			switch (numFilterMode)
			{
			case 0:
				return 30;
			case 1:
				return 50;
			case 2:
				return 100;
			case 3:
				return 200;
			// Any mode outside 0 to 3 gives -1, which NumFilterUserCard reads as no limit.
			default:
				return -1;
			}
		}

		/// <summary>
		/// Kept in step with GetNumFilterCount, where the -1 case shows as ALL.
		/// </summary>
		public static string GetNumFilterText(int numFilterMode)
		{
			switch (numFilterMode)
			{
			case 0:
				return "30";
			case 1:
				return "50";
			case 2:
				return "100";
			case 3:
				return "200";
			default:
				return "ALL";
			}
		}
	}
}
