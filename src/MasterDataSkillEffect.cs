namespace Galmeza
{
	public class MasterDataSkillEffect : MsgPackData<MasterDataSkillEffect, MSkillEffect>
	{
		private MasterDataSkillEffect()
		{
		}

		/// <summary>
		/// The first skill effect whose skillEffectId is id, or null.
		/// </summary>
		public static MSkillEffect GetSkillEffectData(int id)
		{
			return Instance.item.Find(x => x.skillEffectId == id);
		}
	}
}
