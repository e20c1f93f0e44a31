namespace Galmeza
{
	/// <summary>
	/// The chat: its settings from the server (ChatAction/showConfig) and its window.
	/// </summary>
	public static class ChatManager
	{
		static bool isConsent;
		internal static readonly System.Collections.Generic.List<string> systemMessages = new System.Collections.Generic.List<string>();
		static bool isSystemOff;

		/// <summary>
		/// True once the settings have come from the server.
		/// </summary>
		public static bool IsInit { get; private set; }

		public static bool IsOpenChatWindow
		{
			get { return ChatUiManager.IsOpen; }
		}

		/// <summary>
		/// Keeps the settings: whether the player consented to the chat and whether it is switched off.
		/// </summary>
		public static void Init(bool consent, bool systemOff)
		{
			isConsent = consent;
			isSystemOff = systemOff;
			IsInit = true;
		}

		public static bool IsConsent()
		{
			return isConsent;
		}

		public static bool ChatSystemOff()
		{
			return isSystemOff;
		}

		/// <summary>
		/// Adds a system message of the quest to the chat log, when flag shows it.
		/// </summary>
		public static void CreateQuestSystemMessage(string text, int userId, SystemMessageFlag flag, SystemMessageBoldFlag bold)
		{
			if (flag != SystemMessageFlag.HIDE) {
				systemMessages.Add(text);
			}
		}
	}
}
