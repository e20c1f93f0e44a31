namespace Galmeza
{
	public class MasterDataDeck : MsgPackData<MasterDataDeck, MDeck>
	{
		private MasterDataDeck()
		{
		}

		/// <summary>
		/// The first deck whose deckId is id, or null.
		/// </summary>
		public static MDeck GetDeckData(int id)
		{
			return Instance.item.Find(x => x.deckId == id);
		}
	}
}
