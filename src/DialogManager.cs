/*
 * Coordinates dialogs. A fixed set of special windows is checked through static state, and other
 * dialogs are registered with a name, a priority and open and close actions. Open and close
 * requests are queued as commands, and Update runs them one at a time. The next command starts
 * only after the previous ExecCommand coroutine has waited for its action and one more frame.
 * IsOpen and CloseDialog check the special windows first and then the registered list in
 * descending priority, and CloseDialog handles just the first open one it finds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


namespace Galmeza
{
    /// <summary>
    /// ダイアログ表示を管理するクラス
    /// </summary>
    public class DialogManager : SingletonMonoBehaviour<DialogManager>
    {
        /// <summary>
        /// A pending request: cmd is "OPEN" or "CLOSE", and ExecCommand ignores any other string.
        /// </summary>
        private struct Command
        {
            public string cmd;
            public string dialogName;

            public Command(string cmd, string dialogName)
            {
                this.cmd = cmd;
                this.dialogName = dialogName;
            }
        }

        /// <summary>
        /// 登録してるダイアログのリスト(優先順位付き)
        /// </summary>
        private List<DialogData> entryDialogList = new List<DialogData>();
        /// <summary>
        /// 登録してるダイアログのリストへのアクセサ(優先順位付き)
        /// </summary>
        public static List<DialogData> EntryDialogList
        {
            get
            {
                return Instance.entryDialogList;
            }
        }

        /// <summary>
        /// First-in, first-out list of requests: new ones go to the end and UpdateCommand takes
        /// index 0.
        /// </summary>
        private List<Command> commandQueue = new List<Command>();

        /// <summary>
        /// Non-null while a command runs; this gate keeps commands from overlapping.
        /// </summary>
        private Coroutine execCoroutine;

		void Update()
		{
            UpdateCommand();
		}

        /// <summary>
        /// Starts at most one command per frame.
        /// </summary>
        private void UpdateCommand()
        {
            if(commandQueue == null)
            {
                return;
            }
            if(commandQueue.Count <= 0)
            {
                return;
            }
            if (execCoroutine == null)
            {
                var com = commandQueue[0];
                // The coroutine is started before RemoveAt. It clears execCoroutine no earlier than
                // the next frame, after this assignment.
                execCoroutine = StartCoroutine(ExecCommand(com));
                commandQueue.RemoveAt(0);
            }
        }

        private IEnumerator ExecCommand(Command command)
        {
            // An unknown dialog name runs nothing but still holds the queue for one frame.
            var data = GetEntryData(command.dialogName);

            if(data != null)
            {
                switch (command.cmd)
                {
                    case "OPEN":
                        if (data.openEvent != null)
                        {
                            // Waits on whatever the dialog's open action returns before the queue
                            // moves on.
                            yield return data.openEvent();
                        }
                        break;
                    case "CLOSE":
                        if (data.closeEvent != null)
                        {
                            yield return data.closeEvent();
                        }
                        break;
                }
            }
            // One extra frame before releasing the queue, so consecutive commands never start in
            // the same frame.
            yield return null;
            execCoroutine = null;
        }

        #region 静的メソッド

        /// <summary>
        /// True when any special window, or any registered entry with a non-null dialog, reports
        /// open. Entries without a dialog object are ignored.
        /// </summary>
        public static bool IsOpen()
        {
            if(SystemDialog.IsOpen)
            {
                return true;
            }
            if(WebViewManager.Instance.IsOpen)
            {
                return true;
            }
            if(ChatManager.IsOpenChatWindow)
            {
                return true;
            }
            if(ShopIntroductionDialog.IsOpen)
            {
                return true;
            }
            if (QuestRecoverVenergyDialog.IsOpen)
            {
                return true;
            }
            if(SceneChangeManager.IsApplicationQuitDialog)
            {
                return true;
            }
            if(Instance.entryDialogList != null)
            {
                for (int i = 0; i < Instance.entryDialogList.Count; i++)
                {
                    if (Instance.entryDialogList[i].dialog != null)
                    {
                        if (Instance.entryDialogList[i].dialog.IsOpen)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Closes at most one thing and returns true if it did. The special windows close
        /// immediately, with a cancel sound for the last three checked. A registered dialog is only
        /// queued for closing, so it can still report open until the queue reaches its command.
        /// </summary>
        public static bool CloseDialog()
        {
            if(SystemDialog.IsOpen)
            {
                SystemDialog.ClickNegativeAction();
                return true;
            }
            if(WebViewManager.Instance.IsOpen)
            {
                WebViewManager.Instance.OnClickWebViewClose();
                return true;
            }
            if(ChatManager.IsOpenChatWindow)
            {
                ChatUiManager.CloseChatLog();
                return true;
            }
            if(ShopIntroductionDialog.IsOpen)
            {
                AtomSoundManager.PlaySe(SeCue.button_cancel);
                ShopIntroductionDialog.CloseDialog();
                return true;
            }
            if (QuestRecoverVenergyDialog.IsOpen)
            {
                AtomSoundManager.PlaySe(SeCue.button_cancel);
                QuestRecoverVenergyDialog.Instance.OnClickClose();
                return true;
            }
            if (SceneChangeManager.IsApplicationQuitDialog)
            {
                AtomSoundManager.PlaySe(SeCue.button_cancel);
                SceneChangeManager.OnApplicationQuitCancel();
                return true;
            }
            if(Instance.entryDialogList != null)
            {
                // Walks in priority order, so the highest-priority open dialog is the one closed.
                for (int i = 0; i < Instance.entryDialogList.Count; i++)
                {
                    if (Instance.entryDialogList[i].dialog != null)
                    {
                        if (Instance.entryDialogList[i].dialog.IsOpen)
                        {
                            OrderCloseDialog(Instance.entryDialogList[i].dialogName);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Calls CloseDialog once per frame until nothing reports open, then runs closeAllEvent.
        /// Nothing happens unless it is run as a coroutine.
        /// </summary>
        public static IEnumerator CloseAllDialog( System.Action closeAllEvent )
        {
            while(IsOpen())
            {
                CloseDialog();
                yield return 0;
            }
            if( closeAllEvent != null )
            {
                closeAllEvent();
            }
        }

        public static void EntryDialog(string dialogName, int priority, OpenObjectUi dialog, DialogAction openEvent, DialogAction closeEvent)
        {
            if(Instance.entryDialogList == null)
            {
                return;
            }
            // Names are not checked for duplicates: a second entry with the same name is added
            // alongside the first.
            Instance.entryDialogList.Add(new DialogData(dialogName, priority, dialog, openEvent, closeEvent));
            // Sorts by descending priority, so priorities 1, 5, 3 end up ordered 5, 3, 1.
            // List.Sort is not stable, so entries of equal priority may change order.
            Instance.entryDialogList.Sort((DialogData x, DialogData y) =>
            {
                return y.priority - x.priority;
            });
        }

        public static void RemoveDialog(string dialogName)
        {
            if(Instance.entryDialogList == null)
            {
                return;
            }
            var data = GetEntryData(dialogName);
            if (data == null)
            {
                return;
            }
            // Only the first entry with the name is removed.
            Instance.entryDialogList.Remove(data);
        }

        public static bool IsEntry(string dialogName)
        {
            if (Instance.entryDialogList == null)
            {
                return false;
            }
            for (int i = 0; i < Instance.entryDialogList.Count; i++)
            {
                if(Instance.entryDialogList[i].dialogName == dialogName)
                {
                    return true;
                }
            }
            return false;
        }

        public static DialogData GetEntryData(string dialogName)
        {
            if (Instance.entryDialogList == null)
            {
                return null;
            }
            for (int i = 0; i < Instance.entryDialogList.Count; i++)
            {
                // The first entry with the name wins. Because the list is kept sorted, this is
                // also the highest-priority one.
                if(Instance.entryDialogList[i].dialogName == dialogName)
                {
                    return Instance.entryDialogList[i];
                }
            }
            return null;
        }

        public static void ClearEntry()
        {
            if (Instance.entryDialogList == null)
            {
                return;
            }
            Instance.entryDialogList.Clear();
        }

        /// <summary>
        /// Only queues the request; the open action runs from a later Update.
        /// </summary>
        public static void OrderOpenDialog(string dialogName)
        {
            if (Instance.commandQueue == null)
            {
                return;
            }
            Instance.commandQueue.Add(new Command("OPEN", dialogName));
        }

        public static void OrderCloseDialog(string dialogName)
        {
            if (Instance.commandQueue == null)
            {
                return;
            }
            Instance.commandQueue.Add(new Command("CLOSE", dialogName));
        }

        #endregion
    }

    /// <summary>
    /// ダイアログデータクラス
    /// </summary>
    public class DialogData
    {
        public string dialogName;
        public OpenObjectUi dialog;
        public DialogAction openEvent;
        public DialogAction closeEvent;
        /// <summary>
        /// Higher values sort earlier in the entry list.
        /// </summary>
        public int priority;

        public DialogData(string dialogName, int priority, OpenObjectUi dialog, DialogAction openEvent, DialogAction closeEvent)
        {
            this.dialogName = dialogName;
            this.dialog = dialog;
            this.openEvent = openEvent;
            this.closeEvent = closeEvent;
            this.priority = priority;
        }
    }
}
