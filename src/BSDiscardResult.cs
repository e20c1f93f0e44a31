namespace Galmeza
{
	/// <summary>
	/// The target's side discards the first argument's cards, as many as it holds.
	/// </summary>
	public class BSDiscardResult : BSEffectResult
	{
		public int discardCount { get; protected set; }

		public BSDiscardResult(BattleUnit main, BattleUnit target, Skill.Effect effect)
		{
			this.mainUnit = main;
			this.targetUnit = target;
			this.effect = effect;
		}

		protected override void CalcResult()
		{
			discardCount = System.Math.Min(Arg1, BattleManager.Instance.hands[targetUnit.type]);
		}

		public override void SetResult()
		{
			BattleManager.Instance.hands[targetUnit.type] = System.Math.Max(0, BattleManager.Instance.hands[targetUnit.type] - discardCount);
		}
	}
}
