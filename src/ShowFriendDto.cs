/*
 * Request with no fields; it only sets the inherited names FriendAction and showFriend.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowFriendDto : RequestTemplate
	{
		public ShowFriendDto()
		{
			base.className = "FriendAction";
			base.methodName = "showFriend";
		}
	}
}
