/*
 * Decides whether a deck has to be added and, once the add finishes, shows one of two dialogs
 * depending on whether the add returned any cards or Lgd entries. CheckAddDeck stores the caller's
 * callback and the deck ID, and passes OnAddDeckComplate to DeckManager.AddDeck as its completion
 * handler. OnAddDeckComplate then reads the master deck entry and DeckManager.NewDackDto to pick a
 * dialog, and hands the stored callback to that dialog. EntryDialog separately registers both
 * dialogs with DialogManager through the open and close coroutines below. IsOpen and Close treat
 * the pair as one dialog.
 */
using Detail;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
    public class DeckCheck : CustomMonoBehaviour
    {
        /// <summary>
        /// デッキ追加ダイアログのダイアログ名
        /// </summary>
        private const string ADD_DECK_DIALOG_NAME = "AddDeck";

        /// <summary>
        /// 非デッキ追加ダイアログのダイアログ名
        /// </summary>
        private const string NON_ADD_DECK_DIALOG_NAME = "NonAddDeck";

        /// <summary>
        /// デッキ追加ダイアログ
        /// </summary>
        [SerializeField]
        private AddDeckDialog addDeckDialog;

        /// <summary>
        /// 非デッキ追加ダイアログ
        /// </summary>
        [SerializeField]
        private NonAddDeckDialog nonAddDeckDialog;

        /// <summary>
        /// 追加したデッキのID
        /// </summary>
        private int addDeckId;

        /// <summary>
        /// ダイアログ終了時の処理
        /// </summary>
        private System.Action OnAddDeckDialogComplate;

        /// <summary>
        /// デッキ追加判定処理
        /// </summary>
        /// <param name="deckId">デッキID</param>
        /// <param name="onAddDeckDialogComplate">ダイアログ終了時の処理</param>
        /// <returns>デッキ追加処理を行った場合はtrue、行わなかった場合はfalse</returns>
        public bool CheckAddDeck(int deckId, System.Action onAddDeckDialogComplate)
        {
            // Stored before the existence check, so each call replaces the previous callback even
            // when it returns false.
            this.OnAddDeckDialogComplate = onAddDeckDialogComplate;

            // デッキデータが存在しない場合は追加処理を行う
            if (DeckManager.GetDeckData(deckId) == null)
            {
                DeckManager.AddDeck(deckId, this.OnAddDeckComplate, 0);
                // OnAddDeckComplate looks up the master deck by this ID to get the name shown in
                // either dialog.
                this.addDeckId = deckId;
                return true;
            }
            else
            {
                // An existing deck starts no add and opens no dialog, and the callback is not
                // invoked here.
                return false;
            }
        }

        /// <summary>
        /// デッキ追加時の終了時処理
        /// </summary>
        public void OnAddDeckComplate()
        {
            MDeck deck = MasterDataDeck.GetDeckData(this.addDeckId);
            if (deck == null)
            {
                // Without a master entry no dialog opens, so the stored callback is never handed
                // on.
                return;
            }

            // A null list and an empty list both count as nothing added; for example, a null card
            // list with two Lgd entries still gives hasLgds true and opens the add dialog.
            var hasCards = DeckManager.NewDackDto.listUserCardDto != null && DeckManager.NewDackDto.listUserCardDto.Count > 0;
            var hasLgds = DeckManager.NewDackDto.listUserLgdDto != null && DeckManager.NewDackDto.listUserLgdDto.Count > 0;

            // デッキ追加処理の結果に応じてダイアログを開く
            if (hasCards || hasLgds)
            {
                // Both lists are passed as they are, so one of them may be null or empty.
                this.addDeckDialog.Initialize(deck.name, DeckManager.NewDackDto.listUserCardDto, DeckManager.NewDackDto.listUserLgdDto, this.OnAddDeckDialogComplate);
                this.addDeckDialog.OpenDialog();
            }
            else
            {
                this.nonAddDeckDialog.Initialize(deck.name, this.OnAddDeckDialogComplate);
                this.nonAddDeckDialog.OpenDialog();
            }
        }

        /// <summary>
        /// ダイアログが開いているかの確認
        /// </summary>
        public bool IsOpen()
        {
            // True when either dialog is open.
            return this.addDeckDialog.IsOpen || this.nonAddDeckDialog.IsOpen;
        }

        /// <summary>
        /// ダイアログを閉じる
        /// </summary>
        public void Close()
        {
            // At most one dialog closes per call, and the add dialog is checked first, so if both
            // were open only it would close.
            if (this.addDeckDialog.IsOpen)
            {
                this.addDeckDialog.CloseDialog();
            }
            else if (this.nonAddDeckDialog.IsOpen)
            {
                this.nonAddDeckDialog.CloseDialog();
            }
        }

        /// <summary>
        /// ダイアログを開く(ダイアログマネージャーで管理用)
        /// </summary>
        public void EntryDialog()
        {
            // Both dialogs register with priority 0.
            DialogManager.EntryDialog(ADD_DECK_DIALOG_NAME, 0, this.addDeckDialog, this.OpenAddDeckDialog, this.CloseAddDeckDialog);
            DialogManager.EntryDialog(NON_ADD_DECK_DIALOG_NAME, 0, this.nonAddDeckDialog, this.OpenNonAddDeckDialog, this.CloseNonAddDeckDialog);
        }

        /// <summary>
        /// デッキ追加ダイアログを開く(ダイアログマネージャーで管理用)
        /// </summary>
        public IEnumerator OpenAddDeckDialog()
        {
            // With no dialog assigned the coroutine ends at once and nothing opens.
            if (this.addDeckDialog == null)
            {
                yield break;
            }

            this.addDeckDialog.OpenDialog();
        }

        /// <summary>
        /// デッキ追加ダイアログを閉じる(ダイアログマネージャーで管理用)
        /// </summary>
        public IEnumerator CloseAddDeckDialog()
        {
            if (this.addDeckDialog == null)
            {
                yield break;
            }

            // The manager's close path plays the touch sound first; Close() above closes without
            // it.
            AtomSoundManager.PlaySe(SeCue.button_touch);
            this.addDeckDialog.CloseDialog();
        }

        /// <summary>
        /// 非デッキ追加ダイアログを開く(ダイアログマネージャーで管理用)
        /// </summary>
        public IEnumerator OpenNonAddDeckDialog()
        {
            if (this.nonAddDeckDialog == null)
            {
                yield break;
            }

            this.nonAddDeckDialog.OpenDialog();
        }

        /// <summary>
        /// 非デッキ追加ダイアログを閉じる(ダイアログマネージャーで管理用)
        /// </summary>
        public IEnumerator CloseNonAddDeckDialog()
        {
            if (this.nonAddDeckDialog == null)
            {
                yield break;
            }

            // Same sound-then-close order as the add dialog's close coroutine.
            AtomSoundManager.PlaySe(SeCue.button_touch);
            this.nonAddDeckDialog.CloseDialog();
        }
    }
}
