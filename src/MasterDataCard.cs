namespace Galmeza
{
	public class MasterDataCard : MsgPackData<MasterDataCard, MCard>
	{
		private MasterDataCard()
		{
		}

		/// <summary>
		/// The first card whose cid is id, or null.
		/// </summary>
		public static MCard GetCardData(long id)
		{
			return Instance.item.Find(x => x.cid == id);
		}
	}
}
