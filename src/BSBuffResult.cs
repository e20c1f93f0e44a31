namespace Galmeza
{
	/// <summary>
	/// Gives the target a buff: the parameter (first argument), its rate in percent (second,
	/// negative for a debuff) and its turns (third).
	/// </summary>
	public class BSBuffResult : BSEffectResult
	{
		public BattleUnit.Buff buff { get; protected set; }

		public BSBuffResult(BattleUnit main, BattleUnit target, Skill.Effect effect)
		{
			this.mainUnit = main;
			this.targetUnit = target;
			this.effect = effect;
		}

		protected override void CalcResult()
		{
			MSkillEffect e = effect.effect;
			buff = new BattleUnit.Buff { param = e.effectArg1, rate = int.Parse(e.effectArg2), turn = int.Parse(e.effectArg3) };
		}

		public override void SetResult()
		{
			targetUnit.buffs.Add(buff);
		}
	}
}
