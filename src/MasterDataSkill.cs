namespace Galmeza
{
	public class MasterDataSkill : MsgPackData<MasterDataSkill, MSkill>
	{
		private MasterDataSkill()
		{
		}

		/// <summary>
		/// The first skill whose skillId is id, or null.
		/// </summary>
		public static MSkill GetSKillData(int id)
		{
			return Instance.item.Find(x => x.skillId == id);
		}
	}
}
