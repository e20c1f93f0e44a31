namespace Galmeza
{
	public class MasterDataLegendia : MsgPackData<MasterDataLegendia, MLegendia>
	{
		private MasterDataLegendia()
		{
		}

		/// <summary>
		/// The first legendia whose lgdId is id, or null.
		/// </summary>
		public static MLegendia GetLegendiaData(long id)
		{
			return Instance.item.Find(x => x.lgdId == id);
		}

		/// <summary>
		/// The first legendia whose number (lgdNo) is no, or null.
		/// </summary>
		public static MLegendia GetLegendiaDataFromNo(int no)
		{
			return Instance.item.Find(x => x.lgdNo == no);
		}
	}
}
