namespace Galmeza
{
	public class MasterDataItem : MsgPackData<MasterDataItem, MItem>
	{
		private MasterDataItem()
		{
		}

		/// <summary>
		/// The first item whose iid is id, or null.
		/// </summary>
		public static MItem GetItemData(long id)
		{
			return Instance.item.Find(x => x.iid == id);
		}
	}
}
