/*
 * Fills and animates the result panel shown when a drawn card duplicates one already owned.
 * InitFusionResult takes a DrawnCardDto and compares its before and after user cards, so only
 * raised values are shown: the first raised skill, a limit break gain, and any coin or mana
 * payout. ResultOpen and ResultClose toggle the message window, and the result and flash
 * animations are played separately. FusionFlashAnimPlay chains a forward and a reverse alpha tween
 * and calls the caller's callback at the turn.
 */
using UnityEngine;
using uTools;
using UnityEngine.UI;
using System;

namespace Galmeza
{
    public class GetCardFusionResultUi : CustomMonoBehaviour
    {
        #region SerializeField

        /// <summary>
        /// 窓
        /// </summary>
        [SerializeField] private RectTransform fusionResultWindow;
        /// <summary>
        /// Only this window is toggled by ResultOpen and ResultClose.
        /// </summary>
        [SerializeField] private RectTransform messageWindow;

        /// <summary>
        /// 点滅アニメーション
        /// </summary>
        [SerializeField] private Animator resultAnim;

        /// <summary>
        /// フラッシュアニメーション
        /// </summary>
        [SerializeField] private uTweenAlpha flashTween;

        /// <summary>
        /// カード名前
        /// </summary>
        [SerializeField] private Text nameText;

        /// <summary>
        /// リミットブレイク合成
        /// </summary>
        [SerializeField] private GameObject limitBreakObject;
        /// <summary>
        /// A missing reference here skips the whole limit break section in InitFusionResult.
        /// </summary>
        [SerializeField] private Text limitBreak;

        /// <summary>
        /// リミットブレイク前のレベル
        /// </summary>
        [SerializeField] private Text limitBreakBeforeLv;

        /// <summary>
        /// リミットブレイク後のレベル
        /// </summary>
        [SerializeField] private Text limitBreakAfterLv;

        /// <summary>
        /// プレミアムコイン
        /// </summary>
        [SerializeField] private GameObject coinObject;
        /// <summary>
        /// When this is unassigned, InitFusionResult fills neither the coin texts nor the mana
        /// block.
        /// </summary>
        [SerializeField] private Text premiumCoinText;
        [SerializeField] private Text premiumCoinRealityText;

        /// <summary>
        /// マナ
        /// </summary>
        [SerializeField] private GameObject manaObject;
        [SerializeField] private Text manaText;

        /// <summary>
        /// 強化された技
        /// </summary>
        [SerializeField] private GameObject skillFrame;
        [SerializeField] private Text skillLevelUpText;
        [SerializeField] private Text currentSkillLevelText;
        [SerializeField] private Text maxSkillLevelText;

        #endregion

        /// <summary>
        /// Fills the merge result for a drawn duplicate. The name and rarity come from the
        /// pre-merge card when one is given. Skill levels and limit breaks compare it with the
        /// after DTO; with no pre-merge card, the after DTO stands for it and nothing is raised.
        /// </summary>
        public void InitFusionResult(DrawnCardDto dCard)
        {
            UserCardDto afterUserCardDto = dCard.afterUserCardDto;
            // With no pre-merge card, both DTOs are the same object, so every skill and limit
            // break comparison below finds no gain.
            UserCardDto beforeUserCardDto = dCard.beforeUserCardDto ?? afterUserCardDto;

            bool isBefore = (beforeUserCardDto != null);
            UserCardDto card = (isBefore) ? beforeUserCardDto : afterUserCardDto;

            ResultClose();
            //レアリティ
            string rarityStr = string.Empty;
            // A rarity outside these six cases leaves the prefix empty, so the name shows without
            // brackets.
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


            // Slots run four battle skills, then two ultimate skills; the level arrays below use
            // the same order, so index i pairs a skill with its levels.
            MSkill[] batOrderSkill = new MSkill[]
            {
                MasterDataSkill.GetSKillData(card.mCard.bsid1),
                MasterDataSkill.GetSKillData(card.mCard.bsid2),
                MasterDataSkill.GetSKillData(card.mCard.bsid3),
                MasterDataSkill.GetSKillData(card.mCard.bsid4),

                MasterDataSkill.GetSKillData(card.mCard.ssid1),
                MasterDataSkill.GetSKillData(card.mCard.ssid2)
            };

            int[] afterSkill = new int[] {
                afterUserCardDto.tUserCard.bsLevel1,
                afterUserCardDto.tUserCard.bsLevel2,
                afterUserCardDto.tUserCard.bsLevel3,
                afterUserCardDto.tUserCard.bsLevel4,
                afterUserCardDto.tUserCard.ssLevel1,
                afterUserCardDto.tUserCard.ssLevel2
            };

            int[] beforSkill = new int[] {
                beforeUserCardDto.tUserCard.bsLevel1,
                beforeUserCardDto.tUserCard.bsLevel2,
                beforeUserCardDto.tUserCard.bsLevel3,
                beforeUserCardDto.tUserCard.bsLevel4,
                beforeUserCardDto.tUserCard.ssLevel1,
                beforeUserCardDto.tUserCard.ssLevel2
            };


            // The frame is hidden for each null or unchanged slot and shown at the first slot
            // whose level rose, and then the loop stops. For example, levels rising only in bs3
            // and ss1 show bs3. If no level rose, the frame ends hidden.
            for (int i = 0; i < batOrderSkill.Length; i++)
            {
                if (batOrderSkill[i] != null)
                {
                    skillFrame.SetActive(afterSkill[i] > beforSkill[i]);
                    if (afterSkill[i] > beforSkill[i])
                    {
                        skillLevelUpText.text = batOrderSkill[i].name;
                        currentSkillLevelText.text = afterSkill[i].ToString();
                        // The maximum comes from the skill master data, not from the user card.
                        maxSkillLevelText.text = batOrderSkill[i].limitLevel.ToString();
                        break;
                    }
                }
                else
                {
                    skillFrame.SetActive(false);
                }
            }

             //リミットブレイク
            if (limitBreak != null)
            {
                // Raised only when the merge added limit breaks; equal counts hide the block.
                if (beforeUserCardDto.limitBreakQuantity < afterUserCardDto.limitBreakQuantity)
                {
                    limitBreakObject.SetActive(true);
                    limitBreak.text = afterUserCardDto.limitBreakQuantity.ToString();
                    // Both levels come from the after card, and the before level is taken as one
                    // less: if CalcLimitLevel gives 50, the texts read 49 and 50.
                    limitBreakBeforeLv.text = (CardParam.CalcLimitLevel(afterUserCardDto) - 1).ToString();
                    limitBreakAfterLv.text = CardParam.CalcLimitLevel(afterUserCardDto).ToString();
                }
                else
                {
                    limitBreakObject.SetActive(false);
                }
            }

            //コイン
            if (dCard.coinQuantity > 0)
            {
                coinObject.SetActive(true);
                if (premiumCoinText != null)
                {
                    // The coin row shows the card's rarity prefix next to the count, e.g. a
                    // quantity of 3 gives "x3".
                    premiumCoinRealityText.text = rarityStr;
                    premiumCoinText.text = "x" + dCard.coinQuantity;
                }
            }
            else
            {
                coinObject.SetActive(false);
            }

            //マナ
            if (premiumCoinText != null)
            {
                // Mana is shown only for a positive quantity; zero or less hides the row.
                if (dCard.manaQuantity > 0)
                {
                    manaObject.SetActive(true);
                    manaText.text = dCard.manaQuantity.ToString();
                }
                else
                {
                    manaObject.SetActive(false);
                }
            }
        }

        #region 結果ウィンドウ操作

        /// <summary>
        /// 結果を開く
        /// </summary>
        public void ResultOpen()
        {
            // Activates the panel object itself, so it can be called while the panel is inactive.
            gameObject.SetActive(true);
            if (messageWindow != null)
                messageWindow.gameObject.SetActive(true);
        }

        /// <summary>
        /// 結果を閉じる
        /// </summary>
        public void ResultClose()
        {
            // Leaves the panel object active; only the message window is hidden.
            if (messageWindow != null)
                messageWindow.gameObject.SetActive(false);
        }

        /// <summary>
        /// レアリティ別結果表示アニメーション起動
        /// </summary>>
        public void ResultSameCardAnimPlay()
        {
            // Plays the state named "SameCardFusionAnim" on the result animator from its default
            // layer.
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

        #region 白フラッシュ関連

        /// <summary>
        /// フラッシュのアニメーション起動
        /// </summary>
        public void FusionFlashAnimPlay(Action finishEvent = null)
        {
            // The tween object is activated first so the forward fade can render.
            flashTween.gameObject.SetActive(true);
            flashTween.Play(PlayDirection.Forward);
            flashTween.onFinished.AddListener(() =>
                {
                    // Clearing every listener makes this handler run once, and keeps the reverse
                    // pass from firing it again when it finishes.
                    flashTween.onFinished.RemoveAllListeners();
                    // Setting the factor to 1 starts the reverse fade from the fully faded-in end.
                    flashTween.factor = 1;
                    flashTween.Play(PlayDirection.Reverse);
                    // The callback runs as the reverse fade starts, not after it ends.
                    if (finishEvent != null)
                        finishEvent();
                });
        }

        /// <summary>
        /// フラッシュを非表示
        /// </summary>
        public void FusionFlashHide()
        {
            // Hides the flash object; a running tween is not stopped here.
            flashTween.gameObject.SetActive(false);
        }
        #endregion

    }
}
