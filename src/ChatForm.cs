using System;

namespace Galmeza
{
	/// <summary>
	/// The reply of ChatAction/showConfig: 1 when the user consented to the chat, 1 when the chat is switched off.
	/// </summary>
	[Serializable]
	public class ChatForm
	{
		public int consentFlag;
		public int chatOffFlag;
	}
}
