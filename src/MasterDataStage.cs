namespace Galmeza
{
	public class MasterDataStage : MsgPackData<MasterDataStage, MStage>
	{
		private MasterDataStage()
		{
		}

		/// <summary>
		/// The first stage whose stageId is id, or null.
		/// </summary>
		public static MStage GetStageData(int id)
		{
			return Instance.item.Find(x => x.stageId == id);
		}
	}
}
