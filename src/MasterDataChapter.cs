namespace Galmeza
{
	public class MasterDataChapter : MsgPackData<MasterDataChapter, MChapter>
	{
		private MasterDataChapter()
		{
		}

		/// <summary>
		/// The first chapter whose chapterId is id, or null.
		/// </summary>
		public static MChapter GetChapterData(int id)
		{
			return Instance.item.Find(x => x.chapterId == id);
		}
	}
}
