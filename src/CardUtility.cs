/*
 * Builds filtered lists of the player's owned cards. Each method reads the full list from
 * DeckManager.GetAllUserCard and copies the matching entries, in their original order, into a new
 * list. The three filters keep favourite cards, cards with a special skill, and cards above a
 * limit-break level. The source list is only read, so an empty source gives an empty result.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Galmeza
{
    public class CardUtility
    {
		#region お気に入り
		/// <summary>
		/// 所持カードからお気に入りを抽出して返す所持カード
		/// </summary>
		/// <returns></returns>
		public static List<UserCardDto> GetFavoriteCardList()
		{
			var listUserCardDto = new List<UserCardDto>();

			var userCardDtoList = DeckManager.GetAllUserCard();

			int allUserCardCount = userCardDtoList.Count;

			for(int i = 0;i < allUserCardCount;i++)
			{
				// Only a flag of exactly 1 counts; 0 or any other value leaves the card out.
				if(userCardDtoList[i].tUserCard.favoriteFlag == 1)
				{
					listUserCardDto.Add(userCardDtoList[i]);
				}
			}

			return listUserCardDto;
		}

		#endregion

		#region 超スキル

		/// <summary>
		/// 所持カードから超スキルを持つものを抽出して返す所持カード
		/// </summary>
		/// <returns></returns>
		public static List<UserCardDto> GetSuperSkillCardList()
		{
			var listUserCardDto = new List<UserCardDto>();

			var allUserCardDto = DeckManager.GetAllUserCard();

			int allUserCardCount = allUserCardDto.Count;

			for(int i = 0;i < allUserCardCount;i++)
			{
				// Both of the card's special skill ids are looked up, and the card counts if
				// either one resolves to a skill.
				var checkSkill = new MSkill[] { MasterDataSkill.GetSKillData(allUserCardDto[i].mCard.ssid1), MasterDataSkill.GetSKillData(allUserCardDto[i].mCard.ssid2) };

				for(int j = 0;j < checkSkill.Length;j++)
				{
					if(checkSkill[j] != null)
					{
						listUserCardDto.Add(allUserCardDto[i]);
						// Stops at the first skill found, so a card that has both skills is added
						// once, not twice.
						break;
					}
				}
			}

			return listUserCardDto;
		}

		#endregion

		#region 限界突破

		/// <summary>
		/// 所持カードから限界突破したものを抽出して返す所持カード
		/// </summary>
		/// <returns></returns>
		public static List<UserCardDto> GetLimitBreakCardList()
		{
			var listUserCardDto = new List<UserCardDto>();

			var allUserCardDto = DeckManager.GetAllUserCard();

			int allUserCardCount = allUserCardDto.Count;

			for(int i = 0;i < allUserCardCount;i++)
			{
				int  limitBreakCount = CardParam.CalcLimitLevel(allUserCardDto[i]);

				// The test is strictly greater than 5: a computed level of 6 is kept and a level
				// of 5 is not.
				if(limitBreakCount > 5)
				{
					listUserCardDto.Add(allUserCardDto[i]);
				}
			}

			return listUserCardDto;
		}

		#endregion
    }
}
