/*
 * Request tagged FriendAction/releaseFriend whose only payload is the integer friendUid.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ReleaseFriendDto : RequestTemplate
	{
		public ReleaseFriendDto()
		{
			base.className = "FriendAction";
			base.methodName = "releaseFriend";
		}
		public int friendUid;
	}
}
