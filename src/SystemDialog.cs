using System;
using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
	/// <summary>
	/// The system's message dialog with one button (OK) or two (OK and cancel). A button runs
	/// its action; the action closes the dialog with CloseDialog.
	/// </summary>
	public class SystemDialog : SingletonMonoBehaviour<SystemDialog>
	{
		[SerializeField]
		GameObject window;
		[SerializeField]
		Text titleText;
		[SerializeField]
		Text messageText;
		[SerializeField]
		Button okButton;
		[SerializeField]
		Button cancelButton;

		bool isOpen;
		bool isTwoButtons;
		Action okAction;
		Action cancelAction;

		public static bool IsOpen
		{
			get { return DoesInstanceExist() && Instance.isOpen; }
		}

		protected override void AwakeSingleton()
		{
			okButton.onClick.AddListener(OnClickOk);
			cancelButton.onClick.AddListener(OnClickCancel);
			window.SetActive(false);
		}

		public static void OpenDialogOneButton(string title, string message, Action ok)
		{
			Instance.Open(title, message, ok, null, false);
		}

		public static void OpenDialogTwoButtons(string title, string message, Action ok, Action cancel)
		{
			Instance.Open(title, message, ok, cancel, true);
		}

		void Open(string title, string message, Action ok, Action cancel, bool twoButtons)
		{
			titleText.text = title;
			messageText.text = message;
			okAction = ok;
			cancelAction = cancel;
			isTwoButtons = twoButtons;
			cancelButton.gameObject.SetActive(twoButtons);
			window.SetActive(true);
			isOpen = true;
		}

		public static void CloseDialog(Action onClosed = null)
		{
			Instance.window.SetActive(false);
			Instance.isOpen = false;
			if (onClosed != null) {
				onClosed();
			}
		}

		/// <summary>
		/// The back key: the cancel button of a two-button dialog, the only button of a one-button
		/// dialog.
		/// </summary>
		public static void ClickNegativeAction()
		{
			if (Instance.isTwoButtons) {
				Instance.OnClickCancel();
			}
			else {
				Instance.OnClickOk();
			}
		}

		void OnClickOk()
		{
			if (okAction != null) {
				okAction();
			}
		}

		void OnClickCancel()
		{
			if (cancelAction != null) {
				cancelAction();
			}
		}
	}
}
