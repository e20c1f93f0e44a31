/*
 * Runs battle skills in two stages. ExeBattleSkill walks a skill's effects in order and uses each
 * effectId to pick one target or a whole side. It builds one result object per target and keeps
 * only those whose isEffective is set. It then rolls a critical hit and packs everything into a
 * BattleSkillResult. SetBattleSkillResult is called afterwards with that object and applies the
 * kept results in list order. CheckDrawBattleSkill separately reports whether a skill holds effect
 * ID 40, the one ExeBattleSkill turns into a BSDrawResult.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Galmeza
{
    /// <summary>
    /// バトルスキルの管理クラス
    /// </summary>
    public class BattleSkillManager
    {
        #region constructor

        /// <summary>
        /// There is no public constructor, so the shared object is reached through Instance rather
        /// than created with new.
        /// </summary>
        BattleSkillManager()
        {
        }

        #endregion

        #region Instance

        public static BattleSkillManager Instance
        {
            // Every public method below is static, so callers can use them without going through
            // Instance.
            get { return Singleton<BattleSkillManager>.Instance; }
        }

        #endregion

        #region public

        /// <summary>
        /// スキルを引くかどうか
        /// </summary>
        /// <param name="battleSkill"></param>
        /// <returns></returns>
        public static bool CheckDrawBattleSkill(MSkill battleSkill)
        {
            // Returns true at the first effect with ID 40. A skill with no effects, or whose
            // effects are all broken or of other IDs, gives false.
            for (int i = 0, max = Skill.getEffectNum(battleSkill); i < max; ++i)
            {
                Skill.Effect Effect = Skill.getEffect(battleSkill, i);

                // Broken effect entries are logged and skipped rather than ending the scan, so a
                // later ID 40 can still make the method return true.
                if (Effect == null || Effect.effect == null)
                {
                    Debug.LogError("error skillId = " + battleSkill.skillId);
                    continue;
                }

                if (Effect.effect.effectId == 40)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// バトルスキルを実行する
        /// </summary>
        /// <param name="mainUnit"></param>
        /// <param name="battleSkill"></param>
        /// <param name="element"></param>
        /// <param name="skillType">アクションかオートかコンボか</param>
        /// <param name="targetEnemy"></param>
        /// <param name="collaborators"></param>
        /// <returns></returns>
        public static BattleSkillResult ExeBattleSkill(BattleUnit mainUnit, MSkill battleSkill, Weapon.Attribute element, BattleActionEvent.ActionEventSkillType skillType,
            BattleUnit targetEnemy = null, List<BattleUnit> collaborators = null)
        {
            // Results are stored in the order their effects appear in the skill, and
            // SetBattleSkillResult later applies them in that same order.
            List<BSEffectResult> resultList = new List<BSEffectResult>();

            // 第一引数に対して敵が指定されていなかった場合行う
            if (targetEnemy == null)
            {
                // A caller-supplied enemy wins. Otherwise BattleManager picks one, and that chosen
                // unit is also the targetEnemy handed back in the returned BattleSkillResult.
                targetEnemy = BattleManager.GetBattleSkillTarget(mainUnit);
            }

            // Picked once before the loop, so every single-target ally effect in this skill (heal,
            // gauge, buff, soul) hits the same unit.
            BattleUnit targetAlly = BattleManager.GetSupportSkillTarget(mainUnit);

            // 攻撃スキルなら一定確率でクリティカルテーブルを引く
            bool isCritical = false;

            // 攻撃スキルだったらCT判定を行う
            for (int i = 0, max = Skill.getEffectNum(battleSkill); i < max; ++i)
            {
                Skill.Effect Effect = Skill.getEffect(battleSkill, i);

                // The log line reads mainUnit.card.mCard, so those must be set even for a broken
                // effect. The effect is then skipped and the rest of the skill still runs.
                if (Effect == null || Effect.effect == null)
                {
                    Debug.LogError("unit = " + mainUnit.card.mCard.strCid + "    error skillId = " + battleSkill.skillId);
                    continue;
                }

                // EFFECT_TYPE_EFFECT_アタック１ＨＰ減算
                // EFFECT_TYPE_EFFECT_アタック１ＨＰ減算＋間接シールド攻撃力
                // EFFECT_TYPE_EFFECT_アタックHPリンク攻撃力順
                // EFFECT_TYPE_EFFECT_BoostパーセントアタックＨＰ減算＋間接シールド攻撃力
                // EFFECT_TYPE_EFFECT_BoostパーセントアタックＨＰ減算＋間接シールド防御力
                // EFFECT_TYPE_EFFECT_Boost固定アタックＨＰ減算＋間接シールド攻撃力
                // EFFECT_TYPE_EFFECT_Boost固定アタックＨＰ減算＋間接シールド防御力
                // EFFECT_TYPE_EFFECT_NPC形態チェンジボスアルターMP減少
                // EFFECT_TYPE_EFFECT_複数♂ＨＰ減算＋間接シールド
                // EFFECT_TYPE_EFFECT_複数ＡＴＫ対決！超ジェントルバイスVShadou
                if (Effect.effect.effectId == 1 ||
                    Effect.effect.effectId == 3 ||
                    Effect.effect.effectId == 45 ||
                    Effect.effect.effectId == 71 ||
                    Effect.effect.effectId == 72 ||
                    Effect.effect.effectId == 73 ||
                    Effect.effect.effectId == 74 ||
                    Effect.effect.effectId == 84 ||
                    Effect.effect.effectId == 88 ||//複数＋間接シールド
                    Effect.effect.effectId == 92
                    )
                {
                    // Hits only targetEnemy. The collaborators list is passed through unchanged
                    // and may be null when the caller omits it.
                    BSDamageResult result = new BSDamageResult(mainUnit, targetEnemy, collaborators, Effect, element, skillType);
                    // Init is run before isEffective is read, so the flag reflects that result's
                    // own preparation. Results that are not effective are dropped and never
                    // applied.
                    result.Init();

                    if (result.isEffective)
                    {
                        // Only damage results that were kept can set isCritical. A critical on a
                        // dropped result is ignored.
                        isCritical = isCritical || result.isCritical;
                        resultList.Add(result);
                    }
                    continue;
                }


                // EFFECT_TYPE_EFFECT_複数♂ＨＰ減算
                // EFFECT_TYPE_EFFECT_MULTIPLE_PER_HP_OTHER
                // EFFECT_TYPE_EFFECT_Boost複数パーセントＨＰ減算
                // EFFECT_TYPE_EFFECT_自爆SR用複数
                // EFFECT_TYPE_EFFECT_変身ボーダー攻撃倍率複数減算
                // EFFECT_TYPE_EFFECT_変身ボーダー攻撃倍率複数減算_融合タイプ
                if (Effect.effect.effectId == 2 ||
                    Effect.effect.effectId == 4 ||
                    Effect.effect.effectId == 46 ||
                    Effect.effect.effectId == 85 ||
                    Effect.effect.effectId == 89 ||
                    Effect.effect.effectId == 93
                    ) // 自分以外にかけるやつ
                {
                    // Creates one damage result per unit on the opposing side of mainUnit.type.
                    // For example, three enemies give up to three entries sharing the same effect.
                    List<BattleUnit> enemyBattleUnits = BattleManager.GetEnemyBattleUnits(mainUnit.type);

                    // The count is read once, so the list is expected not to change while results
                    // are built.
                    for (int j = 0, max2 = enemyBattleUnits.Count; j < max2; ++j)
                    {
                        BSDamageResult result = new BSDamageResult(mainUnit, enemyBattleUnits[j], collaborators, Effect, element, skillType);
                        result.Init();

                        if (result.isEffective)
                        {
                            isCritical = isCritical || result.isCritical;
                            resultList.Add(result);
                        }
                    }
                    continue;
                }


                // EFFECT_TYPE_EFFECT_HP減算メイン以外
                // EFFECT_TYPE_EFFECT_BoostパーセントＨＰ減算メイン以外
                if (Effect.effect.effectId == 44 ||
                    Effect.effect.effectId == 86)
                {
                    // Effects 44 and 86 hit only targetEnemy and use their own result type. Unlike
                    // the damage branches above, they do not feed the critical check.
                    BSDHPDamageResult result = new BSDHPDamageResult(mainUnit, targetEnemy, Effect);
                    result.Init();

                    if (result.isEffective)
                    {
                        resultList.Add(result);
                    }
                    continue;
                }


                // EFFECT_TYPE_EFFECT_単体♂回復
                if (Effect.effect.effectId == 22)
                {
                    // The heal goes to the ally chosen once by GetSupportSkillTarget, not to
                    // mainUnit directly.
                    BSHealResult result = new BSHealResult(mainUnit, targetAlly, Effect);
                    result.Init();

                    if (result.isEffective)
                    {
                        resultList.Add(result);
                    }
                    continue;
                }


                // EFFECT_TYPE_EFFECT_全体♂回復
                if (Effect.effect.effectId == 23)
                {
                    // GetBattleUnits(mainUnit.type) returns the caster's own side, so a group heal
                    // makes one result per unit there.
                    List<BattleUnit> battleUnits = BattleManager.GetBattleUnits(mainUnit.type);

                    for (int j = 0, max2 = battleUnits.Count; j < max2; ++j)
                    {
                        BSHealResult result = new BSHealResult(mainUnit, battleUnits[j], Effect);
                        result.Init();

                        if (result.isEffective)
                        {
                            resultList.Add(result);
                        }
                    }
                    continue;
                }


                // EFFECT_TYPE_EFFECT_単体Boost変身ゲージ回復
                // EFFECT_TYPE_EFFECT_単体♂Ｂｏｏｓｔ変身ゲージ回復
                if (Effect.effect.effectId == 52 ||
                    Effect.effect.effectId == 53)
                {
                    BSHealDHPResult result = new BSHealDHPResult(mainUnit, targetAlly, Effect);
                    result.Init();

                    if (result.isEffective)
                    {
                        resultList.Add(result);
                    }
                    continue;
                }


                // EFFECT_TYPE_EFFECT_単体アクションゲージ変更
                if (Effect.effect.effectId == 51)
                {
                    // ID 51 makes BSActionUpResult add to the gauge. With effectArg1 "20" the ally
                    // gains 20.
                    BSActionUpResult result = new BSActionUpResult(mainUnit, targetAlly, Effect);
                    result.Init();

                    if (result.isEffective)
                    {
                        resultList.Add(result);
                    }
                    continue;
                }


                // EFFECT_TYPE_EFFECT_全体アクションゲージ変更
                if (Effect.effect.effectId == 91)
                {
                    // ID 91 is also positive in BSActionUpResult and applies to every unit on the
                    // caster's side.
                    List<BattleUnit> battleUnits = BattleManager.GetBattleUnits(mainUnit.type);

                    for (int j = 0, max2 = battleUnits.Count; j < max2; ++j)
                    {
                        BSActionUpResult result = new BSActionUpResult(mainUnit, battleUnits[j], Effect);
                        result.Init();

                        if (result.isEffective)
                        {
                            resultList.Add(result);
                        }
                    }
                    continue;
                }


                // EFFECT_TYPE_EFFECT_単体アクションゲージ変更_メイン以外
                if (Effect.effect.effectId == 50)
                {
                    // ID 50 is not 51 or 91, so BSActionUpResult negates it. With "20" the enemy
                    // loses 20.
                    BSActionUpResult result = new BSActionUpResult(mainUnit, targetEnemy, Effect);
                    result.Init();

                    if (result.isEffective)
                    {
                        resultList.Add(result);
                    }
                    continue;
                }


                // EFFECT_TYPE_EFFECT_全体アクションゲージ変更_自分以外
                if (Effect.effect.effectId == 90)
                {
                    // ID 90 is negative as well and is applied to each unit on the opposing side.
                    List<BattleUnit> enemyBattleUnits = BattleManager.GetEnemyBattleUnits(mainUnit.type);

                    for (int j = 0, max2 = enemyBattleUnits.Count; j < max2; ++j)
                    {
                        BSActionUpResult result = new BSActionUpResult(mainUnit, enemyBattleUnits[j], Effect);
                        result.Init();

                        if (result.isEffective)
                        {
                            resultList.Add(result);
                        }
                    }
                    continue;
                }


                // EFFECT_TYPE_EFFECT_単体コンボゲージ変更
                if (Effect.effect.effectId == 80)
                {
                    // Combo gauge changes follow the same pattern: 80 targets the chosen ally and
                    // 81 targets targetEnemy.
                    BSComboGaugeResult result = new BSComboGaugeResult(mainUnit, targetAlly, Effect);
                    result.Init();

                    if (result.isEffective)
                    {
                        resultList.Add(result);
                    }
                    continue;
                }


                // EFFECT_TYPE_EFFECT_単体コンボゲージ変更_メイン以外
                if (Effect.effect.effectId == 81)
                {
                    BSComboGaugeResult result = new BSComboGaugeResult(mainUnit, targetEnemy, Effect);
                    result.Init();

                    if (result.isEffective)
                    {
                        resultList.Add(result);
                    }
                    continue;
                }


                // EFFECT_TYPE_EFFECT_SCゲージ変更
                if (Effect.effect.effectId == 82)
                {
                    // SC gauge changes split the same way: 82 targets the ally and 83 targets
                    // targetEnemy.
                    BSSCGaugeResult result = new BSSCGaugeResult(mainUnit, targetAlly, Effect);
                    result.Init();

                    if (result.isEffective)
                    {
                        resultList.Add(result);
                    }
                    continue;
                }


                // EFFECT_TYPE_EFFECT_SCゲージ変更_メイン以外
                if (Effect.effect.effectId == 83)
                {
                    BSSCGaugeResult result = new BSSCGaugeResult(mainUnit, targetEnemy, Effect);
                    result.Init();

                    if (result.isEffective)
                    {
                        resultList.Add(result);
                    }
                    continue;
                }


                // EFFECT_TYPE_EFFECT_単♂バフ付与
                if (Effect.effect.effectId == 34)
                {
                    // Buff IDs come in four forms. 34 targets the ally, 35 the caster's whole
                    // side, 36 targetEnemy and 37 every opposing unit.
                    BSBuffResult result = new BSBuffResult(mainUnit, targetAlly, Effect);
                    result.Init();

                    if (result.isEffective)
                    {
                        resultList.Add(result);
                    }
                    continue;
                }


                // EFFECT_TYPE_EFFECT_全バフ付与
                if (Effect.effect.effectId == 35)
                {
                    List<BattleUnit> battleUnits = BattleManager.GetBattleUnits(mainUnit.type);

                    for (int j = 0, max2 = battleUnits.Count; j < max2; ++j)
                    {
                        BSBuffResult result = new BSBuffResult(mainUnit, battleUnits[j], Effect);
                        result.Init();

                        if (result.isEffective)
                        {
                            resultList.Add(result);
                        }
                    }
                    continue;
                }


                // EFFECT_TYPE_EFFECT_単♂バフ付与_メイン以外
                if (Effect.effect.effectId == 36)
                {
                    BSBuffResult result = new BSBuffResult(mainUnit, targetEnemy, Effect);
                    result.Init();

                    if (result.isEffective)
                    {
                        resultList.Add(result);
                    }
                    continue;
                }


                // EFFECT_TYPE_EFFECT_全バフ付与_メイン以外
                if (Effect.effect.effectId == 37)
                {
                    List<BattleUnit> enemyBattleUnits = BattleManager.GetEnemyBattleUnits(mainUnit.type);

                    for (int j = 0, max2 = enemyBattleUnits.Count; j < max2; ++j)
                    {
                        BSBuffResult result = new BSBuffResult(mainUnit, enemyBattleUnits[j], Effect);
                        result.Init();

                        if (result.isEffective)
                        {
                            resultList.Add(result);
                        }
                    }
                    continue;
                }


                // IDs 65 to 67 target only targetEnemy. In every call here the last argument is
                // false for opposing targets and true for the caster's side.
                if (Effect.effect.effectId == 65 ||
                    Effect.effect.effectId == 66 ||
                    Effect.effect.effectId == 67)
                {
                    BSRecoverDebuffResult result = new BSRecoverDebuffResult(mainUnit, targetEnemy, Effect, false);
                    result.Init();

                    if (result.isEffective)
                    {
                        resultList.Add(result);
                    }

                    continue;
                }


                // IDs 68 to 70 are the all-enemies form of 65 to 67 and pass false as well.
                if (Effect.effect.effectId == 68 || 
                    Effect.effect.effectId == 69 || 
                    Effect.effect.effectId == 70)
                {
                    List<BattleUnit> enemyBattleUnits = BattleManager.GetEnemyBattleUnits(mainUnit.type);

                    for (int j = 0, max2 = enemyBattleUnits.Count; j < max2; ++j)
                    {
                        BSRecoverDebuffResult result = new BSRecoverDebuffResult(mainUnit, enemyBattleUnits[j], Effect, false);
                        result.Init();

                        if (result.isEffective)
                        {
                            resultList.Add(result);
                        }
                    }

                    continue;
                }


                // EFFECT_TYPE_EFFECT_単体♂単体バフ回復
                if (Effect.effect.effectId == 48)
                {
                    // ID 48 goes to the ally chosen by GetSupportSkillTarget and passes true.
                    BSRecoverDebuffResult result = new BSRecoverDebuffResult(mainUnit, targetAlly, Effect, true);
                    result.Init();

                    if (result.isEffective)
                    {
                        resultList.Add(result);
                    }
                    continue;
                }


                // EFFECT_TYPE_EFFECT_単体バフ回復
                // EFFECT_TYPE_EFFECT_単体バフ回復、ルーレベル２短縮
                // EFFECT_TYPE_EFFECT_単体バフ回復、ルーレベル３短縮
                if (Effect.effect.effectId == 59 ||
                    Effect.effect.effectId == 60 ||
                    Effect.effect.effectId == 61)
                {
                    // IDs 59 to 61 use mainUnit as both caster and target, so the caster always
                    // receives this effect whoever the support target is.
                    BSRecoverDebuffResult result = new BSRecoverDebuffResult(mainUnit, mainUnit, Effect, true);
                    result.Init();

                    if (result.isEffective)
                    {
                        resultList.Add(result);
                    }
                    continue;
                }


                // EFFECT_TYPE_EFFECT_全バフ回復ＮＰＣ or EFFECT_TYPE_EFFECT_全バフ回復、ルーレベル２短縮ＮＰＣ or EFFECT_TYPE_EFFECT_全バフ回復、ルーレベル３短縮ＮＰＣ
                if (Effect.effect.effectId == 49 || 
                    Effect.effect.effectId == 63 || 
                    Effect.effect.effectId == 64)
                {
                    // IDs 49, 63 and 64 apply to every unit on the caster's side, again passing
                    // true.
                    List<BattleUnit> battleUnits = BattleManager.GetBattleUnits(mainUnit.type);

                    for (int j = 0, max2 = battleUnits.Count; j < max2; ++j)
                    {
                        BSRecoverDebuffResult result = new BSRecoverDebuffResult(mainUnit, battleUnits[j], Effect, true);
                        result.Init();

                        if (result.isEffective)
                        {
                            resultList.Add(result);
                        }
                    }

                    continue;
                }


                // EFFECT_TYPE_EFFECT_フィールドエフェクト
                if (Effect.effect.effectId == 87)
                {
                    // effectArg1 is parsed as an integer and cast to FieldEffect.Type. A
                    // non-numeric value throws and aborts the whole skill, including results
                    // already collected.
                    BSFieldEffectResult result = new BSFieldEffectResult(mainUnit, targetEnemy, Effect, (FieldEffect.Type)int.Parse(Effect.effect.effectArg1));
                    result.Init();

                    if (result.isEffective)
                    {
                        resultList.Add(result);
                    }

                    continue;
                }


                // EFFECT_TYPE_EFFECT_単体スバリウム吸収
                if (Effect.effect.effectId == 47)
                {
                    // ID 47 targets the ally chosen by GetSupportSkillTarget.
                    BSSoulUpResult result = new BSSoulUpResult(mainUnit, targetAlly, Effect);
                    result.Init();

                    if (result.isEffective)
                    {
                        resultList.Add(result);
                    }
                    continue;
                }



                // EFFECT_TYPE_EFFECT_スキルカードドロー
                if (Effect.effect.effectId == 40)
                {
                    // A draw has no target unit, so null is passed. This is the effect
                    // CheckDrawBattleSkill looks for.
                    BSDrawResult result = new BSDrawResult(mainUnit, null, Effect);
                    result.Init();

                    if (result.isEffective)
                    {
                        resultList.Add(result);
                    }
                    continue;
                }


                // EFFECT_TYPE_EFFECT_単体スキルカード破棄
                // EFFECT_TYPE_EFFECT_スキルカード破棄可不可_単体コンボ不可
                // EFFECT_TYPE_EFFECT_スキルカード破棄可不可_単体スキル不可
                // EFFECT_TYPE_EFFECT_スキルカード破棄可不可_単体Boost不可
                // EFFECT_TYPE_EFFECT_スキルカード破棄可不可_単体合体不可
                // EFFECT_TYPE_EFFECT_スキルカード破棄可不可_単体ソング不可
                // EFFECT_TYPE_EFFECT_変身ボーダー強制ディスカード
                // EFFECT_TYPE_EFFECT_変身ボーダーコンボ不可
                if (Effect.effect.effectId == 43 ||
                    Effect.effect.effectId == 54 ||
                    Effect.effect.effectId == 55 ||
                    Effect.effect.effectId == 56 ||
                    Effect.effect.effectId == 57 ||
                    Effect.effect.effectId == 58 ||
                    Effect.effect.effectId == 94 ||
                    Effect.effect.effectId == 95
                    )
                {
                    // All eight discard-type IDs go to targetEnemy only, each handled by
                    // BSDiscardResult.
                    BSDiscardResult result = new BSDiscardResult(mainUnit, targetEnemy, Effect);
                    result.Init();

                    if (result.isEffective)
                    {
                        resultList.Add(result);
                    }
                    continue;
                }
            }

            // Neither variable is assigned on any path here, so both reach BattleSkillResult as
            // null.
            BSResurrectionTimeResult resurrecResult = null;

            BSHealResult healResult = null;


            // The earlier flag only allows a roll. The final critical is decided again with odds
            // that depend on whether a kill is possible.
            if (isCritical)
            {
                bool isNowChanceUp = false;

                // Every kept result is checked, including non-damage ones. Only BSDamageResult
                // entries are tested, and the scan stops at the first that could be lethal.
                for (int i = 0, max = resultList.Count; i < max; ++i)
                {
                    BSEffectResult bsResult = resultList[i];

                    if (bsResult is BSDamageResult)
                    {
                        BSDamageResult damageResult = bsResult as BSDamageResult;

                        // Lethal means the damage is at least the target's current hp. For
                        // example, hp 100 and damage 120 gives -20, which counts.
                        if (damageResult.targetUnit.hp - damageResult.damage <= 0)
                        {
                            isNowChanceUp = true;
                            break;
                        }
                    }
                }

                if (isNowChanceUp)
                {
                    // Range with int bounds excludes the upper bound, so it yields 0 or 1 and the
                    // critical lands half the time.
                    isCritical = UnityEngine.Random.Range(0, 2) == 0;
                }
                else
                {
                    // Without a possible kill the odds drop to 1 in 20, since only 0 of the values
                    // 0 to 19 passes.
                    isCritical = UnityEngine.Random.Range(0, 20) == 0;
                }

                // ビクトリーモードの間はクリティカルを行わない
                if (BattleComboManager.isVictoryMode)
                {
                    // Victory mode overrides both rolls. Because isCritical is already false
                    // outside this block, no critical can be returned while it is active.
                    isCritical = false;
                }
            }

            // The critical flag, all kept results and the resolved targetEnemy are returned
            // together. Nothing here calls SetResult, so applying them is left to
            // SetBattleSkillResult.
            return new BattleSkillResult(mainUnit, battleSkill, isCritical, resultList, healResult, resurrecResult, targetEnemy);
        }

        /// <summary>
        /// バトルスキルの結果をセットする
        /// </summary>
        /// <param name="mainResult"></param>
        public static void SetBattleSkillResult(BattleSkillResult mainResult)
        {
            // A missing result is logged and nothing is applied. A non-null result with a null
            // results list would fail on Count instead.
            if (mainResult == null)
            {
                Debug.Log("バトルスキルの結果が取得できなかった");
                return;
            }

            List<BSEffectResult> results = mainResult.results;

            // Each effect result is applied through the single-result overload in collection
            // order. Damage listed before a buff is therefore applied before that buff.
            for (int i = 0, max = results.Count; i < max; ++i)
            {
                SetBattleSkillResult(results[i]);
            }
        }

        /// <summary>
        /// バトルスキル個別の結果をセットする
        /// </summary>
        /// <param name="bsResult"></param>
        public static void SetBattleSkillResult(BSEffectResult bsResult)
        {
            // The concrete subclass decides what changes. For example, BSActionUpResult passes its
            // signed amount to the target's ChangeActionGauge. A null bsResult would throw here.
            bsResult.SetResult();
        }

        #endregion
    }
}
