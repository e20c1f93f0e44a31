/*
 * Request tagged FriendAction/requestFriend whose only payload is the integer friendUid.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RequestFriendDto : RequestTemplate
	{
		public RequestFriendDto()
		{
			base.className = "FriendAction";
			base.methodName = "requestFriend";
		}
		public int friendUid;
	}
}
