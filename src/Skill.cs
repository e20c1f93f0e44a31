namespace Galmeza
{
	/// <summary>
	/// A skill's effects: the MSkillEffect rows its skillEffectIds list, in order.
	/// </summary>
	public class Skill
	{
		public class Effect
		{
			public MSkillEffect effect;
		}

		public static int getEffectNum(MSkill skill)
		{
			return string.IsNullOrEmpty(skill.skillEffectIds) ? 0 : skill.skillEffectIds.Split(',').Length;
		}

		/// <summary>
		/// The skill's effect at index; its row is null when the master lacks the id.
		/// </summary>
		public static Effect getEffect(MSkill skill, int index)
		{
			return new Effect { effect = MasterDataSkillEffect.GetSkillEffectData(int.Parse(skill.skillEffectIds.Split(',')[index])) };
		}
	}
}
