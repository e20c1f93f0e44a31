namespace Galmeza
{
	public class MasterDataAbilityEffectText : MsgPackData<MasterDataAbilityEffectText, MAbilityEffectText>
	{
		private MasterDataAbilityEffectText()
		{
		}

		/// <summary>
		/// The first ability text whose abefTxtId is id, or null.
		/// </summary>
		public static MAbilityEffectText GetAbilityEffectTextData(int id)
		{
			return Instance.item.Find(x => x.abefTxtId == id);
		}
	}
}
