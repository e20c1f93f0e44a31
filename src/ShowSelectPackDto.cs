/*
 * Request tagged ItemAction/showSelectPack, carrying a packId and an iid, which match two of the
 * fields in SelectPackDto.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowSelectPackDto : RequestTemplate
	{
		public ShowSelectPackDto()
		{
			base.className = "ItemAction";
			base.methodName = "showSelectPack";
		}
		public int packId;
		public int iid;
	}
}
