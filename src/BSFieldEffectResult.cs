namespace Galmeza
{
	/// <summary>
	/// Sets the effect on the battlefield.
	/// </summary>
	public class BSFieldEffectResult : BSEffectResult
	{
		public readonly FieldEffect.Type fieldEffect;

		public BSFieldEffectResult(BattleUnit main, BattleUnit target, Skill.Effect effect, FieldEffect.Type fieldEffect)
		{
			this.mainUnit = main;
			this.targetUnit = target;
			this.effect = effect;
			this.fieldEffect = fieldEffect;
		}

		/// <summary>
		/// The field effect comes whole from the skill's effect; there is nothing to work out.
		/// </summary>
		protected override void CalcResult()
		{
		}

		public override void SetResult()
		{
			BattleManager.Instance.fieldEffect = fieldEffect;
		}
	}
}
