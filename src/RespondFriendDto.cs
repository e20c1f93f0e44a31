/*
 * Request tagged FriendAction/respondFriend, carrying the friendUid and an integer respondFlag.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RespondFriendDto : RequestTemplate
	{
		public RespondFriendDto()
		{
			base.className = "FriendAction";
			base.methodName = "respondFriend";
		}
		public int friendUid;
		public int respondFlag;
	}
}
