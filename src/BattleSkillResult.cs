using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// What a skill does: the results of its effects in order, and whether it is critical.
	/// </summary>
	public class BattleSkillResult
	{
		public readonly BattleUnit mainUnit;
		public readonly MSkill skill;
		public readonly bool isCritical;
		public readonly List<BSEffectResult> results;
		public readonly BSHealResult healResult;
		public readonly BSResurrectionTimeResult resurrectionTimeResult;
		public readonly BattleUnit targetEnemy;

		public BattleSkillResult(BattleUnit mainUnit, MSkill skill, bool isCritical, List<BSEffectResult> results, BSHealResult healResult, BSResurrectionTimeResult resurrectionTimeResult, BattleUnit targetEnemy)
		{
			this.mainUnit = mainUnit;
			this.skill = skill;
			this.isCritical = isCritical;
			this.results = results;
			this.healResult = healResult;
			this.resurrectionTimeResult = resurrectionTimeResult;
			this.targetEnemy = targetEnemy;
		}
	}
}
