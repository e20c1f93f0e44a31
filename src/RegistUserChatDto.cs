/*
 * Request tagged ChatAction/registUserChat, carrying an integer chatFlag and an integer channel.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistUserChatDto : RequestTemplate
	{
		public RegistUserChatDto()
		{
			base.className = "ChatAction";
			base.methodName = "registUserChat";
		}
		public int chatFlag;
		public int channel;
	}
}
