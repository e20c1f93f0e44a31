/*
 * Looks up loaded white word rows by long wwId, giving the first match or null, or the whole list.
 */
using System.Collections.Generic;

namespace Galmeza
{
	public class MasterDataWhiteWord : MsgPackData<MasterDataWhiteWord, MWhiteWord>
	{
		private MasterDataWhiteWord()
		{
		}

		public static MWhiteWord GetWhiteWordData(long id)
		{
			return Instance.item.Find(x => x.wwId == id);
		}

		public static List<MWhiteWord> GetAllWhiteWordData()
		{
			return Instance.item;
		}
	}
}
