namespace Galmeza
{
	/// <summary>
	/// Heals the target by the first argument's percent of its maximum hp, up to the maximum.
	/// </summary>
	public class BSHealResult : BSEffectResult
	{
		public int heal { get; protected set; }

		public BSHealResult(BattleUnit main, BattleUnit target, Skill.Effect effect)
		{
			this.mainUnit = main;
			this.targetUnit = target;
			this.effect = effect;
		}

		protected override void CalcResult()
		{
			heal = System.Math.Min(targetUnit.hpMax * Arg1 / 100, targetUnit.hpMax - targetUnit.hp);
		}

		public override void SetResult()
		{
			targetUnit.hp = System.Math.Min(targetUnit.hpMax, targetUnit.hp + heal);
		}
	}
}
