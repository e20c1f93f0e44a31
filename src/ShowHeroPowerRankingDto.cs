/*
 * Request with no fields; it only sets the inherited names FriendAction and showHeroPowerRanking.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowHeroPowerRankingDto : RequestTemplate
	{
		public ShowHeroPowerRankingDto()
		{
			base.className = "FriendAction";
			base.methodName = "showHeroPowerRanking";
		}
	}
}
