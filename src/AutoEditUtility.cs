/*
 * Picks an automatic deck for a stage from the user's cards. Cards are filtered to the requested
 * teams, sorted by a fixed priority, then taken greedily per team under a size cap and several
 * exclusion rules. The per-team results are joined team by team. SpecialEffectManager holds stage
 * state that both the sort and the fill query, so Init runs before them and Reset runs after.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Galmeza
{
    public class AutoEditUtility {
        public AutoEditUtility() {
        }
        /// <summary>
        /// Builds a deck of at most maxNum cards per team for the stage. The result is grouped by
        /// team in the order of galmezaIds. SpecialEffectManager is set up for this stage here and
        /// reset before returning.
        /// </summary>
        public static List<UserCardDto> Edit(List<int> galmezaIds, int stageId, int maxNum) {
            MStage stageData = MasterDataStage.GetStageData(stageId);
            // Keeps only cards whose team is in galmezaIds. The match is tested against 0, so a
            // team id of 0 never passes this filter.
            List<UserCardDto> allUserCard = DeckManager.GetAllUserCard().FindAll((UserCardDto x) => { return galmezaIds.Find((int y) => { return y == x.mGalmeza.sid; }) != 0; });
            // Runs before the sort because the comparer and the later fill loop both ask for this
            // stage's special effects.
            SpecialEffectManager.Init(stageData);
            // Priority is any stage special effect first, then higher scMemberFlag, then higher
            // hp+atk+def+spd, then lower deckOrder, then lower cardNo. For example, if neither
            // card has an effect and the flags match, X totalling 500 against Y's 600 returns 100,
            // so Y sorts first.
            allUserCard.Sort((x, y) =>
            {
                int specialX = 0 < SpecialEffectManager.GetSpecialEffects(x.mCard.strCid, stageData, SpecialEffect.Type.ALL, SpecialEffect.Target.CARD).Count ? 1 : 0;
                int specialY = 0 < SpecialEffectManager.GetSpecialEffects(y.mCard.strCid, stageData, SpecialEffect.Type.ALL, SpecialEffect.Target.CARD).Count ? 1 : 0;
                if (specialX != specialY) {
                    return specialY - specialX;
                }
                int scMemberFlag = x.mCharacter.scMemberFlag;
                int scMemberFlag2 = y.mCharacter.scMemberFlag;
                if (scMemberFlag != scMemberFlag2) {
                    return scMemberFlag2 - scMemberFlag;
                }
                int statTotalX = CardParam.hp(x) + CardParam.atk(x) + CardParam.def(x) + CardParam.spd(x);
                int statTotalY = CardParam.hp(y) + CardParam.atk(y) + CardParam.def(y) + CardParam.spd(y);
                if (statTotalX != statTotalY) {
                    return statTotalY - statTotalX;
                }
                int deckOrder = x.mCharacter.deckOrder;
                int deckOrder2 = y.mCharacter.deckOrder;
                if (deckOrder != deckOrder2) {
                    return deckOrder - deckOrder2;
                }
                int cardNo = x.mCard.cardNo;
                int cardNo2 = y.mCard.cardNo;
                if (cardNo != cardNo2) {
                    return cardNo - cardNo2;
                }
                return 0;
            });
            // One bucket per team. A duplicate id in galmezaIds makes Add throw.
            Dictionary<int, List<UserCardDto>> cardsByGalmeza = new Dictionary<int, List<UserCardDto>>();
            int count = galmezaIds.Count;
            for (int i = 0; i < count; i++) {
                cardsByGalmeza.Add(galmezaIds[i], new List<UserCardDto>());
            }
            // Walks the sorted list once, so each team keeps its best-ranked cards that pass the
            // rules until it holds maxNum. A maxNum of 0 or less leaves every team empty. Every
            // lookup key exists because the filter kept only teams listed in galmezaIds.
            for (int j = allUserCard.Count, i = 0; i < j; i++) {
                UserCardDto card = allUserCard[i];
                if (maxNum <= cardsByGalmeza[card.mGalmeza.sid].Count) {
                    continue;
                }
                // Keeps one card per character id in each team, and the sort order means the first
                // one seen wins.
                if (cardsByGalmeza[card.mGalmeza.sid].Find((UserCardDto x) => { return x.mCharacter.chid == card.mCharacter.chid; }) != null) {
                    continue;
                }
                // In team 7 the characters "07re" and "07res" exclude each other: whichever ranks
                // higher is kept and the other is skipped.
                if (card.mGalmeza.sid == 7) {
                    if (cardsByGalmeza[card.mGalmeza.sid].Find((UserCardDto x) => { return x.mCharacter.strChid == "07res"; }) != null && card.mCharacter.strChid == "07re") {
                        continue;
                    }
                    if (cardsByGalmeza[card.mGalmeza.sid].Find((UserCardDto x) => { return x.mCharacter.strChid == "07re"; }) != null && card.mCharacter.strChid == "07res") {
                        continue;
                    }
                }
                // A card with scMemberFlag 0 and no stage special effect is skipped even when its
                // team still has room.
                if (card.mCharacter.scMemberFlag == 0 && SpecialEffectManager.GetSpecialEffects(card.mCard.strCid, stageData, SpecialEffect.Type.ALL, SpecialEffect.Target.CARD).Count == 0) {
                    continue;
                }
                cardsByGalmeza[card.mGalmeza.sid].Add(card);
            }
            List<UserCardDto> deck = new List<UserCardDto>();
            // The output follows the order of galmezaIds, not the sorted order across teams.
            for (int i = 0; i < count; i++) {
                deck.AddRange(cardsByGalmeza[galmezaIds[i]]);
            }
            SpecialEffectManager.Reset();
            return deck;
        }
    }
}
