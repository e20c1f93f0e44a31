/*
 * Loads and runs the friend home scene. During scene initialization it adds favorite-formation and
 * greeting requests to one request pack, waits until the pack's callback clears a flag, and only
 * then initializes the UI. While enabled, it handles four UI button events by playing a sound and
 * then either changing scene or starting a UI coroutine.
 */
using System.Collections;
using UnityEngine;

namespace Galmeza
{
    public class FriendHomeManager : SingletonMonoBehaviour<FriendHomeManager>, SceneInitializer
    {
        [SerializeField]
        private FriendHomeUi ui;

        IEnumerator SceneInitializer.Initialize()
        {
            var isLoading = true;
            // The first callback clears isLoading when the pack finishes, which ends the wait loop
            // below.
            var pack = Api.CreateReqeustQueuePack(() =>
            {
                isLoading = false;
            }, null);

            DeckManager.ShowFavoriteFormation(pack);
            DeckManager.ShowGreeting(pack);
            // The requests are added before the pack is started.
            Api.StartReqeustQueuePack(pack);

            // Yields once per frame until the callback has run, so the UI initializes only after
            // both requests have finished.
            while (isLoading)
            {
                yield return 0;
            }

            yield return ui.Initialize();
        }

        IEnumerator SceneInitializer.OnStart()
        {
            yield break;
        }

        void Start()
        {
        }

        private void OnEnable()
        {
            ui.OnClickCloseEvent += OnClickClose;
            ui.OnClickEditEvent += OnClickEdit;
            ui.OnClickRequestEvent += OnClickRequest;
            ui.OnClickCancelEvent += OnClickCancel;
        }

        private void OnDisable()
        {
            // Removing the same four handlers as OnEnable keeps them from being added twice when
            // the object is re-enabled.
            ui.OnClickCloseEvent -= OnClickClose;
            ui.OnClickEditEvent -= OnClickEdit;
            ui.OnClickRequestEvent -= OnClickRequest;
            ui.OnClickCancelEvent -= OnClickCancel;
        }

        private void OnClickClose()
        {
            AtomSoundManager.PlaySe(SeCue.button_cancel);
            SceneChangeManager.FromMyPageMode = false;
            SceneChangeManager.SceneChange(SceneID.FriendHome, SceneID.Friend);
        }

        private void OnClickEdit()
        {
            AtomSoundManager.PlaySe(SeCue.button_touch);

            // The stage index is reset to 0 before the edit scene is entered.
            SceneChangeManager.CurrentStageIndex = 0;
            SceneChangeManager.SceneChange(SceneID.FriendHome, SceneID.EditFavoriteTeam);
        }

        private void OnClickRequest()
        {
            AtomSoundManager.PlaySe(SeCue.button_touch);

            StartCoroutine(ui.RequestFriend());
        }

        private void OnClickCancel()
        {
            AtomSoundManager.PlaySe(SeCue.button_cancel);

            StartCoroutine(ui.respondFriend(3));
        }
    }
}
