namespace Galmeza
{
	/// <summary>
	/// Changes the target's combo gauge by the first argument: up for an ally (effect 80), down
	/// for an enemy.
	/// </summary>
	public class BSComboGaugeResult : BSEffectResult
	{
		public int gaugeRate { get; protected set; }

		public BSComboGaugeResult(BattleUnit main, BattleUnit target, Skill.Effect effect)
		{
			this.mainUnit = main;
			this.targetUnit = target;
			this.effect = effect;
		}

		protected override void CalcResult()
		{
			gaugeRate = (effect.effect.effectId == 80 ? 1 : -1) * Arg1;
		}

		public override void SetResult()
		{
			targetUnit.comboGauge = System.Math.Max(0, targetUnit.comboGauge + gaugeRate);
		}
	}
}
