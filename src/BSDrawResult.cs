namespace Galmeza
{
	/// <summary>
	/// The unit's side draws the first argument's cards; it has no target.
	/// </summary>
	public class BSDrawResult : BSEffectResult
	{
		public int drawCount { get; protected set; }

		public BSDrawResult(BattleUnit main, BattleUnit target, Skill.Effect effect)
		{
			this.mainUnit = main;
			this.targetUnit = target;
			this.effect = effect;
		}

		protected override void CalcResult()
		{
			drawCount = Arg1;
		}

		public override void SetResult()
		{
			BattleManager.Instance.hands[mainUnit.type] += drawCount;
		}
	}
}
