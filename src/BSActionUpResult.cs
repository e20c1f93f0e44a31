/*
 * Turns a skill effect into a signed change to one unit's action gauge; CalcResult computes the
 * amount and SetResult applies it to the target.
 */
using UnityEngine;

namespace Galmeza
{
    public class BSActionUpResult : BSEffectResult
    {
        /// <summary>
        /// 行動ゲージ変化量
        /// </summary>
        public int actionGaugeRate { get; protected set; }

        public BSActionUpResult(BattleUnit main, BattleUnit target, Skill.Effect effect)
        {
            this.mainUnit = main;
            this.targetUnit = target;
            this.effect = effect;
        }

        protected override void CalcResult()
        {
            // effectArg1 must parse as an integer or int.Parse throws; with "30", ID 51 gives +30
            // and ID 50 gives -30.
            MSkillEffect skillEffect = effect.effect;

            // 味方向けの変更ならプラス、それ以外はマイナス
            actionGaugeRate = ((skillEffect.effectId == 51 || 
                                skillEffect.effectId == 91) ? 1 : -1) * int.Parse(skillEffect.effectArg1);
        }

        public override void SetResult()
        {
            targetUnit.ChangeActionGauge(actionGaugeRate);
        }
    }
}
