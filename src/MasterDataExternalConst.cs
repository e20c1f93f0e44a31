namespace Galmeza
{
	public class MasterDataExternalConst : MsgPackData<MasterDataExternalConst, MExternalConst>
	{
		private MasterDataExternalConst()
		{
		}

		/// <summary>
		/// The first constant whose type is key, or null.
		/// </summary>
		public static MExternalConst GetExternalConstData(string key)
		{
			return Instance.item.Find(x => x.type == key);
		}
	}
}
