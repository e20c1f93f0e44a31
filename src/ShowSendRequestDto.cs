/*
 * Request with no fields; it only sets the inherited names FriendAction and showSendRequest.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowSendRequestDto : RequestTemplate
	{
		public ShowSendRequestDto()
		{
			base.className = "FriendAction";
			base.methodName = "showSendRequest";
		}
	}
}
