namespace Galmeza
{
	/// <summary>
	/// Adds the first argument's points to the target's shield (dhp).
	/// </summary>
	public class BSHealDHPResult : BSEffectResult
	{
		public int heal { get; protected set; }

		public BSHealDHPResult(BattleUnit main, BattleUnit target, Skill.Effect effect)
		{
			this.mainUnit = main;
			this.targetUnit = target;
			this.effect = effect;
		}

		protected override void CalcResult()
		{
			heal = Arg1;
		}

		public override void SetResult()
		{
			targetUnit.dhp += heal;
		}
	}
}
