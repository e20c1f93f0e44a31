namespace Galmeza
{
	/// <summary>
	/// Adds the first argument's soul to the target.
	/// </summary>
	public class BSSoulUpResult : BSEffectResult
	{
		public int soulUp { get; protected set; }

		public BSSoulUpResult(BattleUnit main, BattleUnit target, Skill.Effect effect)
		{
			this.mainUnit = main;
			this.targetUnit = target;
			this.effect = effect;
		}

		protected override void CalcResult()
		{
			soulUp = Arg1;
		}

		public override void SetResult()
		{
			targetUnit.soul += soulUp;
		}
	}
}
