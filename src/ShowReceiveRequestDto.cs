/*
 * Request with no fields; it only sets the inherited names FriendAction and showReceiveRequest.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowReceiveRequestDto : RequestTemplate
	{
		public ShowReceiveRequestDto()
		{
			base.className = "FriendAction";
			base.methodName = "showReceiveRequest";
		}
	}
}
