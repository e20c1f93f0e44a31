using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// Damage to the target: the attack of the unit and its collaborators times the effect's
	/// rate (first argument, percent), less half the target's defence, at least 1; the atk and
	/// def buffs each unit holds change its attack and defence. A second argument of 1 lets the
	/// hit be critical.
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
			int attack = Buffed(mainUnit, mainUnit.atk, "atk");
			if (collaborators != null) {
				collaborators.ForEach(x => attack += Buffed(x, x.atk, "atk"));
			}
			damage = System.Math.Max(1, attack * Arg1 / 100 - Buffed(targetUnit, targetUnit.def, "def") / 2);
			isCritical = effect.effect.effectArg2 == "1";
		}

		/// <summary>
		/// The value changed by the rates of the unit's buffs of the parameter, summed.
		/// </summary>
		static int Buffed(BattleUnit unit, int value, string param)
		{
			int rate = 100;
			unit.buffs.ForEach(x => rate += x.param == param ? x.rate : 0);
			return value * rate / 100;
		}

		public override void SetResult()
		{
			targetUnit.hp = System.Math.Max(0, targetUnit.hp - damage);
		}
	}
}
