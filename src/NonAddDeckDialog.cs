using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
	/// <summary>
	/// Tells that the deck was added with no new card or legendia.
	/// </summary>
	public class NonAddDeckDialog : BaseDialogUi
	{
		[SerializeField]
		private Text titleText;

		private System.Action closeCallback;

		public void Initialize(string deckName, System.Action callback = null)
		{
			titleText.text = deckName + "　獲得";
			closeCallback = callback;
		}

		/// <summary>
		/// OKボタン押下時: closes the dialog, then runs the callback.
		/// </summary>
		public void OnClickOk()
		{
			AtomSoundManager.PlaySe(SeCue.button_touch);
			OnDialogCloseComplateEvent = closeCallback;
			CloseDialog();
		}
	}
}
