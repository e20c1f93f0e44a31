using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// Damage to the target: the attack of the unit and its collaborators times the effect's
	/// rate (first argument, percent), less half the target's defence, at least 1. A second
	/// argument of 1 lets the hit be critical.
	/// </summary>
	public class BSDamageResult : BSEffectResult
	{
		readonly List<BattleUnit> collaborators;
		public int damage { get; protected set; }
		public bool isCritical { get; protected set; }

		public BSDamageResult(BattleUnit main, BattleUnit target, List<BattleUnit> collaborators, Skill.Effect effect, Weapon.Attribute element, BattleActionEvent.ActionEventSkillType skillType)
		{
			this.mainUnit = main;
			this.targetUnit = target;
			this.collaborators = collaborators;
			this.effect = effect;
		}

		protected override void CalcResult()
		{
			int attack = mainUnit.atk;
			if (collaborators != null) {
				collaborators.ForEach(x => attack += x.atk);
			}
			damage = System.Math.Max(1, attack * Arg1 / 100 - targetUnit.def / 2);
			isCritical = effect.effect.effectArg2 == "1";
		}

		public override void SetResult()
		{
			targetUnit.hp = System.Math.Max(0, targetUnit.hp - damage);
		}
	}
}
