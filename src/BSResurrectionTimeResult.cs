namespace Galmeza
{
	/// <summary>
	/// Sets how many seconds (first argument) the target takes to come back once defeated.
	/// </summary>
	public class BSResurrectionTimeResult : BSEffectResult
	{
		public float resurrectionTime { get; protected set; }

		public BSResurrectionTimeResult(BattleUnit main, BattleUnit target, Skill.Effect effect)
		{
			this.mainUnit = main;
			this.targetUnit = target;
			this.effect = effect;
		}

		protected override void CalcResult()
		{
			resurrectionTime = Arg1;
		}

		public override void SetResult()
		{
			targetUnit.resurrectionTime = resurrectionTime;
		}
	}
}
