using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// Removes the target's debuffs (on an ally) or buffs (on an enemy).
	/// </summary>
	public class BSRecoverDebuffResult : BSEffectResult
	{
		readonly bool isAlly;
		public List<BattleUnit.Buff> removed { get; protected set; }

		public BSRecoverDebuffResult(BattleUnit main, BattleUnit target, Skill.Effect effect, bool isAlly)
		{
			this.mainUnit = main;
			this.targetUnit = target;
			this.effect = effect;
			this.isAlly = isAlly;
		}

		protected override void CalcResult()
		{
			removed = targetUnit.buffs.FindAll(x => isAlly ? x.rate < 0 : x.rate > 0);
		}

		public override void SetResult()
		{
			targetUnit.buffs.RemoveAll(x => removed.Contains(x));
		}
	}
}
