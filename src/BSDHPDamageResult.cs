namespace Galmeza
{
	/// <summary>
	/// Takes the first argument's points off the target's shield (dhp).
	/// </summary>
	public class BSDHPDamageResult : BSEffectResult
	{
		public int damage { get; protected set; }

		public BSDHPDamageResult(BattleUnit main, BattleUnit target, Skill.Effect effect)
		{
			this.mainUnit = main;
			this.targetUnit = target;
			this.effect = effect;
		}

		protected override void CalcResult()
		{
			damage = System.Math.Min(Arg1, targetUnit.dhp);
		}

		public override void SetResult()
		{
			targetUnit.dhp = System.Math.Max(0, targetUnit.dhp - damage);
		}
	}
}
