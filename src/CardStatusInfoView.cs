/*
 * Fills a scrollable card detail panel with generated rows: one base parameter block, one row per
 * ability text, then super skill rows and ordinary skill rows. Initialize destroys the rows from
 * the previous call before building new ones. Parameter and ability rows are kept in addCardParam
 * and skill rows in addSkillInfo. Each row is parented under cardInfoArea in creation order, so
 * the order of the loops is the order shown.
 */
using System.Collections.Generic;
using uTools;
using UnityEngine;
using UnityEngine.UI;
using Galmeza;

namespace Galmeza
{
    public class CardStatusInfoView : CustomMonoBehaviour
    {
        [SerializeField]
        GameObject cardInfoArea;

        [SerializeField]
        ScrollRect cardInfoScrollRect;

        // カードスキル情報表示
        //--------
        [SerializeField]
        GameObject baseParamPrefab;
        [SerializeField]
        GameObject baseParamMCardPrefab;
        [SerializeField]
        GameObject abilityPrefab;
        [SerializeField]
        GameObject commonSkillPrefab;
        [SerializeField]
        GameObject superSkillPrefab;

        LineupCardData selectCard;
        MSkill[] skill;
        MSkill[] ssSkill;

        List<GameObject> addSkillInfo = new List<GameObject>();
        List<GameObject> addCardParam = new List<GameObject>();

        public void Initialize(UserCardDto card, bool isGashaScene)
        {
            DeleteAddData();

            // A vertical normalized position of 1 is the top of the scroll view.
            cardInfoScrollRect.verticalNormalizedPosition = 1f;
            TUserCard userCard = card.tUserCard;
            // Only a gasha scene with a user card whose uid is zero or less uses the master card
            // block. For example, uid 0 in a gasha scene picks baseParamMCardPrefab, while a null
            // tUserCard picks baseParamPrefab.
            bool isMCard = isGashaScene && userCard != null && userCard.uid <= 0;
            GameObject paramPrefab = null;
            if (!isMCard)
            {
                paramPrefab = Instantiate(baseParamPrefab);
                FriendHomeCardParam prefabParam = paramPrefab.GetComponent<FriendHomeCardParam>();
                prefabParam.Initialize(card);
            }
            else
            {
                paramPrefab = Instantiate(baseParamMCardPrefab);
                GashaCardBaseParam prefabParam = paramPrefab.GetComponent<GashaCardBaseParam>();
                prefabParam.Initialize(card);
            }

            // SetParent keeps the world transform by default, so local scale is reset to one
            // afterwards.
            paramPrefab.transform.SetParent(cardInfoArea.transform);
            paramPrefab.transform.localScale = Vector3.one;
            paramPrefab.SetActive(true);
            addCardParam.Add(paramPrefab);
            var abilityText = Ability.GetAbilityText(card.mCard);
            if (abilityText != null)
            {
                for (int i = 0; i < abilityText.Count; i++)
                {
                    GameObject abilityInfo = Instantiate<GameObject>(abilityPrefab);
                    abilityInfo.transform.SetParent(cardInfoArea.transform);
                    abilityInfo.transform.localScale = Vector3.one;
                    abilityInfo.gameObject.SetActive(true);
                    AbilityViewDataUi prefabParam = abilityInfo.GetComponent<AbilityViewDataUi>();
                    prefabParam.Initialize(abilityText[i]);
                    addCardParam.Add(abilityInfo.gameObject);
                }
            }

            // Four ordinary skill slots and two super skill slots; null entries are skipped by the
            // loops below.
            skill = new MSkill[] {
                MasterDataSkill.GetSKillData(card.mCard.bsid1),
                MasterDataSkill.GetSKillData(card.mCard.bsid2),
                MasterDataSkill.GetSKillData(card.mCard.bsid3),
                MasterDataSkill.GetSKillData(card.mCard.bsid4)};

            ssSkill = new MSkill[] {
                MasterDataSkill.GetSKillData(card.mCard.ssid1),
                MasterDataSkill.GetSKillData(card.mCard.ssid2)
            };

            // Skill rows are tracked apart from addCardParam, so DeleteAddData does not touch them
            // and they are cleared here instead.
            for (int i = 0, max = addSkillInfo.Count; i < max; i++)
            {
                Destroy(addSkillInfo[ i ]);
            }
            addSkillInfo.Clear();

            for (int i = 0, max = ssSkill.Length; i < max; i++)
            {
                if (ssSkill[ i ] == null)
                    continue;

                GameObject skillInfo = Instantiate<GameObject>(superSkillPrefab);
                skillInfo.transform.SetParent(cardInfoArea.transform);
                skillInfo.transform.localScale = Vector3.one;
                skillInfo.SetActive(true);
                GashaSkillVewDataUi script = skillInfo.GetComponent<GashaSkillVewDataUi>();
                // The slot index passes through even when earlier slots were skipped: with ssid1
                // giving null and ssid2 set, the only row gets index 1.
                script.initSSkill(card, ssSkill[ i ], i);
                addSkillInfo.Add(skillInfo);
            }

            for (int i = 0, max = skill.Length; i < max; i++)
            {
                if (skill[ i ] == null)
                    continue;

                GameObject skillInfo = Instantiate<GameObject>(commonSkillPrefab);
                skillInfo.transform.SetParent(cardInfoArea.transform);
                skillInfo.transform.localScale = Vector3.one;
                skillInfo.SetActive(true);
                GashaSkillVewDataUi script = skillInfo.GetComponent<GashaSkillVewDataUi>();
                script.initSkill(card, skill[ i ], i);
                addSkillInfo.Add(skillInfo);
            }
        }

        public void InitScroll()
        {
            // CommonCardStatusDialigUi calls this once its open animation finishes, to show the
            // top again.
            cardInfoScrollRect.verticalNormalizedPosition = 1f;
        }

        private void DeleteAddData()
        {
            if (addCardParam == null)
            {
                return;
            }

            // Destroy is deferred to the end of the frame, so the old rows still exist while the
            // new ones are built.
            for (int i = 0, max = addCardParam.Count; i < max; i++)
            {
                Destroy(addCardParam[i]);
            }
            addCardParam.Clear();
        }


    }
}
