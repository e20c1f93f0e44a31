/*
 * Builds the result panel for a newly drawn card: name with rarity, level, four stats, and rows
 * for abilities and skills. InitNormalResult shows the pre-merge card when one is given, otherwise
 * the given card. Each call first destroys the rows created by the previous call, which are
 * tracked in addSkillInfo, and then clones prefab templates into dispArea. The skill row templates
 * are deactivated and each clone is reactivated. ResultOpen and ResultClose toggle the windows,
 * and the animator plays the result animation.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
    public class GetCardNormalResultUi : CustomMonoBehaviour
    {
        #region SerializeField

        /// <summary>
        /// 窓
        /// </summary>
        [SerializeField] private RectTransform resultWindow;
        /// <summary>
        /// Toggled together with resultWindow by ResultClose, but ResultOpen only reactivates this
        /// one.
        /// </summary>
        [SerializeField] private RectTransform messageWindow;

        /// <summary>
        /// 入場アニメーション
        /// </summary>
        [SerializeField] private Animator resultAnim;

        /// <summary>
        /// カード名
        /// </summary>
        [SerializeField] private Text nameText;
        /// <summary>
        /// レベル
        /// </summary>
        [SerializeField] private Text levelText;
        /// <summary>
        /// 攻撃
        /// </summary>
        [SerializeField] private Text attackText;
        /// <summary>
        /// 防御
        /// </summary>
        [SerializeField] private Text defenceText;
        /// <summary>
        /// すばやさ
        /// </summary>
        [SerializeField] private Text speedText;
        /// <summary>
        /// HP
        /// </summary>
        [SerializeField] private Text hpText;

        /// <summary>
        /// スキルなどを表示するエリアのパレント
        /// </summary>
        [SerializeField] private GameObject dispArea;

        /// <summary>
        /// アビリティ表示
        /// </summary>
        [SerializeField] private GameObject abilityPrefab;

        /// <summary>
        /// 必殺技などの表示
        /// </summary>
        [SerializeField] private GameObject chargeTimePrefab;

        /// <summary>
        /// Template cloned once per ultimate skill; chargeTimePrefab plays the same role for battle
        /// skills.
        /// </summary>
        [SerializeField] private GameObject emblemPrefab;
        #endregion 

        #region private 変数

        /// <summary>
        /// スキル
        /// </summary>
        private MSkill[] skill;

        /// <summary>
        /// アルティメットスキル
        /// </summary>
        private MSkill[] ssSkill;

        /// <summary>
        /// 生成してるもの
        /// </summary>
        private List<GameObject> addSkillInfo = new List<GameObject>();
        #endregion

        #region 表示処理

        /// <summary>
        /// 通常演出
        /// </summary>
        public void InitNormalResult(UserCardDto afterUserCardDto, UserCardDto beforeUserCardDto = null)
        {
            // The pre-merge card wins when present, so every text and row below describes that
            // card.
            bool isBefore = (beforeUserCardDto != null);
            UserCardDto card = (isBefore) ? beforeUserCardDto : afterUserCardDto;

            ResultClose();
            //レアリティ
            string rarityStr = string.Empty;
            // Rarity values outside these cases give an empty prefix.
            switch ((Character.Rarity)card.mCard.rarity)
            {
                case Character.Rarity.N: rarityStr = "【N】"; break;
                case Character.Rarity.N_PLUS: rarityStr = "【N+】"; break;
                case Character.Rarity.R: rarityStr = "【R】"; break;
                case Character.Rarity.H: rarityStr = "【H】"; break;
                case Character.Rarity.L: rarityStr = "【L】"; break;
                case Character.Rarity.V: rarityStr = "【V】"; break;
            }

            //名前
            nameText.text = rarityStr + card.mCard.name + "（No." + card.mCard.cardNo + "）";
            // The level text is optional and is skipped when unassigned; the stat texts are
            // required.
            if (levelText != null)
                levelText.text = card.tUserCard.level.ToString();
            // Stats come from CardParam, computed from the user card, not read from raw fields.
            attackText.text = CardParam.atk(card).ToString();
            defenceText.text = CardParam.def(card).ToString();
            speedText.text = CardParam.spd(card).ToString();
            hpText.text = CardParam.hp(card).ToString();

            //スキル&称号すべて削除
            DeleteSkillProduct();

            // A null list creates no ability rows.
            List<MAbilityEffectText> ability = Ability.GetAbilityText(card.mCard);
            if (ability != null)
            {
                for (int i = 0; i < ability.Count; i++)
                {
                    // Ability rows are created first, so they come before the skill rows among
                    // dispArea's children.
                    var gameObj = Object.Instantiate(abilityPrefab);
                    // Passing false keeps the prefab's local layout instead of its world position.
                    gameObj.transform.SetParent(dispArea.transform, false);
                    gameObj.transform.localScale = Vector3.one;
                    gameObj.gameObject.SetActive(true);

                    var abilityViewData = gameObj.GetComponent<AbilityViewDataUi>();
                    abilityViewData.Initialize(ability[i]);
                    addSkillInfo.Add(gameObj.gameObject);
                }
            }

            // Battle skill ids 1 to 4; ids with no master data give null and get no row.
            skill = new MSkill[] {
                MasterDataSkill.GetSKillData(card.mCard.bsid1),
                MasterDataSkill.GetSKillData(card.mCard.bsid2),
                MasterDataSkill.GetSKillData(card.mCard.bsid3),
                MasterDataSkill.GetSKillData(card.mCard.bsid4)
            };

            // Ultimate skills are kept apart so they can get emblem rows and the slot indexes 4
            // and 5.
            ssSkill = new MSkill[] {
                MasterDataSkill.GetSKillData(card.mCard.ssid1),
                MasterDataSkill.GetSKillData(card.mCard.ssid2)
            };

            int[] afterSkill = new int[] {
                card.tUserCard.bsLevel1,
                card.tUserCard.bsLevel2,
                card.tUserCard.bsLevel3,
                card.tUserCard.bsLevel4,
                card.tUserCard.ssLevel1,
                card.tUserCard.ssLevel2
            };

            // The templates are hidden so they don't show as rows themselves; each clone inherits
            // the hidden state and is reactivated below.
            chargeTimePrefab.SetActive(false);
            emblemPrefab.SetActive(false);

            //スキル表示 
            for (int i = 0; i < ssSkill.Length; i++)
            {
                if (ssSkill[i] != null)
                {
                    // Ultimate skill rows are created before the battle skill rows.
                    var gameObj = Object.Instantiate(emblemPrefab);
                    // The world position is kept here, so z is reset below to keep the row flat in
                    // the parent's plane.
                    gameObj.transform.SetParent(dispArea.transform);
                    gameObj.transform.localScale = Vector3.one;
                    var localPos = gameObj.transform.localPosition;
                    localPos.z = 0;
                    gameObj.transform.localPosition = localPos;
                    gameObj.SetActive(true);
                    
                    var skillViewData = gameObj.GetComponent<SkillViewDataUi>();
                    // The slot index i + 4 places ultimate skills after the four battle skill
                    // slots, matching the order bsLevel1 to 4, then ssLevel1 and 2.
                    skillViewData.Initialize(card, ssSkill[i],i +4);
                    addSkillInfo.Add(gameObj);
                }
            }

            for (int i = 0; i < skill.Length; i++)
            {
                if (skill[i] != null)
                {
                    // Battle skill rows use the charge time template and the slot indexes 0 to 3.
                    var gameObj = Object.Instantiate(chargeTimePrefab);
                    gameObj.transform.SetParent(dispArea.transform);
                    gameObj.transform.localScale = Vector3.one;
                    var localPos = gameObj.transform.localPosition;
                    localPos.z = 0;
                    gameObj.transform.localPosition = localPos;
                    gameObj.SetActive(true);

                    var skillViewData = gameObj.GetComponent<SkillViewDataUi>();
                    // The whole user card is passed, so the row can read the level for this slot.
                    skillViewData.Initialize(card, skill[i], i);
                    addSkillInfo.Add(gameObj);
                }
            }


        }

        /// <summary>
        /// 合成演出
        /// </summary>
        /// <param name="card"></param>
        public void InitFusionResult(UserCardDto card, UserCardDto beforeUserCardDto = null)
        {

        }
        #endregion

        #region 結果ウィンドウ操作
        /// <summary>
        /// 結果を開く
        /// </summary>
        public void ResultOpen()
        {
            // resultWindow is not reactivated here; it stays as ResultClose left it.
            gameObject.SetActive(true);
            messageWindow.gameObject.SetActive(true);
        }

        /// <summary>
        /// 結果を閉じる
        /// </summary>
        public void ResultClose()
        {
            // Both references are required; either being unassigned throws.
            resultWindow.gameObject.SetActive(false);
            messageWindow.gameObject.SetActive(false);
        }

        /// <summary>
        /// レアリティ別結果表示アニメーション起動
        /// </summary>>
        public void ResultSameCardAnimPlay()
        {
            // Uses the same state name as the fusion panel's animator.
            resultAnim.Play("SameCardFusionAnim");
        }

        /// <summary>
        /// 結果アニメーション止める
        /// </summary>
        public void ResultAnimStop()
        {
            resultAnim.Stop();
        }
        #endregion

        #region スキル追加操作

        /// <summary>
        /// 生成したもの削除
        /// </summary>
        public void DeleteSkillProduct()
        {
            //スキル&称号すべて削除
            if (dispArea == null)
            {
                // With no display area there is nothing to clear, and the tracked list is left as
                // it is.
                return;
            }
            for (int i = 0; i < addSkillInfo.Count; i++)
            {
                // Destroy takes effect at the end of the frame, so the old rows still exist for
                // the rest of this frame.
                Object.Destroy(addSkillInfo[i].gameObject);
            }
            // Clearing the list stops a later call from destroying the same objects again.
            addSkillInfo.Clear();
        }
        #endregion
    }
}
