namespace Galmeza
{
	public class MasterDataAbilityEffect : MsgPackData<MasterDataAbilityEffect, MAbilityEffect>
	{
		private MasterDataAbilityEffect()
		{
		}

		/// <summary>
		/// The first ability effect whose abefId is id, or null.
		/// </summary>
		public static MAbilityEffect GetAbilityEffectData(int id)
		{
			return Instance.item.Find(x => x.abefId == id);
		}
	}
}
