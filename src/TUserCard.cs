using System;

namespace Galmeza
{
	/// <summary>
	/// The user's copy of a card.
	/// </summary>
	[Serializable]
	public class TUserCard
	{
		public long cid;
		public long uid;
		public int level;
		public int bsLevel1;
		public int bsLevel2;
		public int bsLevel3;
		public int bsLevel4;
		public int ssLevel1;
		public int ssLevel2;
		public int favoriteFlag;
	}
}
