namespace Galmeza
{
	/// <summary>
	/// What one effect of a skill does: worked out by Init (CalcResult) from the effect's master
	/// arguments and the units, and applied to the units only by SetResult.
	/// </summary>
	public abstract class BSEffectResult
	{
		public BattleUnit mainUnit;
		public BattleUnit targetUnit;
		public Skill.Effect effect;

		/// <summary>
		/// Effective when the result acts on a side (no target) or its target is still standing.
		/// </summary>
		public bool isEffective
		{
			get { return targetUnit == null || targetUnit.hp > 0; }
		}

		public void Init()
		{
			CalcResult();
		}

		protected abstract void CalcResult();

		public abstract void SetResult();

		protected int Arg1
		{
			get { return int.Parse(effect.effect.effectArg1); }
		}
	}
}
