/*
 * Request tagged FriendAction/searchFriend, carrying a string friendId rather than an integer uid.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class SearchFriendDto : RequestTemplate
	{
		public SearchFriendDto()
		{
			base.className = "FriendAction";
			base.methodName = "searchFriend";
		}
		public string friendId;
	}
}
