namespace Galmeza
{
	/// <summary>
	/// Changes the target's team change (SC) gauge by the first argument: up for an ally (effect
	/// 82), down for an enemy.
	/// </summary>
	public class BSSCGaugeResult : BSEffectResult
	{
		public int gaugeRate { get; protected set; }

		public BSSCGaugeResult(BattleUnit main, BattleUnit target, Skill.Effect effect)
		{
			this.mainUnit = main;
			this.targetUnit = target;
			this.effect = effect;
		}

		protected override void CalcResult()
		{
			gaugeRate = (effect.effect.effectId == 82 ? 1 : -1) * Arg1;
		}

		public override void SetResult()
		{
			targetUnit.scGauge = System.Math.Max(0, targetUnit.scGauge + gaugeRate);
		}
	}
}
