/*
 * Shows or hides the chat log window through the singleton instance, and reports whether it is
 * open for ChatManager.IsOpenChatWindow.
 */
using UnityEngine;

namespace Galmeza
{
	/// <summary>
	/// The chat log window.
	/// </summary>
	public class ChatUiManager : SingletonMonoBehaviour<ChatUiManager>
	{
		[SerializeField]
		GameObject chatLog;

		internal static bool IsOpen
		{
			// With no instance this reports closed instead of touching Instance.
			get { return DoesInstanceExist() && Instance.chatLog.activeSelf; }
		}

		public static void OpenChatLog()
		{
			Instance.chatLog.SetActive(true);
		}

		public static void CloseChatLog()
		{
			Instance.chatLog.SetActive(false);
		}
	}
}
