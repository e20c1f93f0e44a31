/*
 * Runs the party-selection scene. Initialize asks FestivalManager for the selection data and waits
 * for the success callback, but returns to the wars-top scene if a SystemComplete error comes back
 * instead. After OnStart, Update polls the Escape key and sends it through OnClickBack, the same
 * path as the UI back button; that path first closes an open image dialog or web view before it
 * leaves the scene. UI button events are subscribed in OnEnable and removed in OnDisable. The
 * party, help and web handlers read FestivalManager.selectionParty, so they rely on Initialize
 * having loaded it.
 */
using System.Collections;

using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using DG.Tweening;
using WWWJson;
using Sentako;

namespace Galmeza
{
    /// <summary>
    /// 陣営選択シーンを管理するマネージャ
    /// </summary>
    public class SelectPartyManager : SingletonMonoBehaviour<SelectPartyManager>, SceneInitializer
    {
        [SerializeField]
        SelectPartyUi ui;
        /// <summary>
        /// Gates back-key handling. It stays false until OnStart and is cleared again when leaving,
        /// so a second press cannot start another scene change.
        /// </summary>
        bool backKeyStart;
        /// <summary>
        /// Edge detection for Escape. It is set on the press and cleared on release, so holding the
        /// key calls OnClickBack only once.
        /// </summary>
        bool isPushBackKey;

        IEnumerator SceneInitializer.Initialize()
        {
            backKeyStart = false;

            var isLoaded = false;
            ErrorDto errorDto = null;
            FestivalManager.ShowSelectionParty(
                (dto) =>
                {
                    isLoaded = true;
                },
                (dto) =>
                {
                    // Only SystemComplete errors are kept. Other error flags leave errorDto null,
                    // so the loop below keeps waiting.
                    if (dto.errorFlag == ErrorFlag.SystemComplete)
                    {
                        errorDto = dto;
                    }
                });
            while (!isLoaded)
            {
                // Polls once per frame and checks for an error after each wait. On error it waits
                // one second and leaves for WarsTop, skipping ui.Initialize and the BGM.
                yield return new WaitForEndOfFrame();
                if (errorDto != null)
                {
                    yield return new WaitForSeconds(1.0f);
                    SceneChangeManager.SceneChange(SceneID.SelectParty, SceneID.WarsTop);
                    yield break;
                }
            }

            yield return StartCoroutine(ui.Initialize());

            SceneChangeManager.PlayBgm(BgmID.Home);
        }

        IEnumerator SceneInitializer.OnStart()
        {
            // Resets the scroll to its start, then enables the back key.
            ui.SetScroll(0f);
            backKeyStart = true;
            yield break;
        }

        private void Update()
        {
            BackKeyInput();
        }


        /// <summary>
        /// AndroidのBackKeyInput
        /// </summary>
        private void BackKeyInput()
        {
            if(backKeyStart == false)
            {
                return;
            }

            // The back key is ignored while a system dialog is open.
            if(SystemDialog.IsOpen)
            {
                return;
            }

            if (Input.GetKey(KeyCode.Escape))
            {
                if (isPushBackKey == false)
                {
                    OnClickBack();
                    isPushBackKey = true;
                }
            }
            else
            {
                isPushBackKey = false;
            }
        }

        private void OnEnable()
        {
            ui.OnClickBackEvent += OnClickBack;
            ui.OnClickPartyEvent += OnClickParty;
            ui.OnClickHelpEvent += OnClickHelp;
            ui.OnClickWebEvent += OnClickWeb;
        }

        private void OnDisable()
        {
            ui.OnClickBackEvent -= OnClickBack;
            ui.OnClickPartyEvent -= OnClickParty;
            ui.OnClickHelpEvent -= OnClickHelp;
            ui.OnClickWebEvent -= OnClickWeb;
        }

        void OnClickParty(int partyId)
        {
            // Choosing the party already registered does nothing: no sound and no request.
            if (partyId != FestivalManager.selectionParty.userPartyId)
            {
                AtomSoundManager.PlaySe(SeCue.button_touch);
                FestivalManager.RegistUserParty(partyId, CompleteOnClickParty);
            }
        }

        void CompleteOnClickParty(string message)
        {
            SystemDialog.OpenDialogOneButton("陣営選択確認", message, () => {
                // After the user confirms the message, the UI is initialized again to show the new
                // selection.
                StartCoroutine(ui.Initialize());
                SystemDialog.CloseDialog();
            });
        }

        /// <summary>
        /// 戻るボタンコールバック
        /// </summary>
        void OnClickBack()
        {
            // Checked in order: image dialog first, then web view. Each one consumes the press and
            // keeps the scene open.
            if (ImageDialogManager.IsOpenDialog())
            {
                ImageDialogManager.OnBackButton();
                return;
            }
            else if(WebViewManager.Instance.IsOpen)
            {
                WebViewManager.Instance.OnClickWebViewClose();
                return;
            }

            AtomSoundManager.PlaySe(SeCue.button_cancel);
            backKeyStart = false;
            SceneChangeManager.SelectWarsType = Stage.Type.ALL;
            SceneChangeManager.SceneChange(SceneID.SelectParty, SceneID.WarsTop);
        }

        /// <summary>
        /// ヘルプボタンコールバック
        /// </summary>
        void OnClickHelp()
        {
            AtomSoundManager.PlaySe(SeCue.button_touch);

            var count = FestivalManager.selectionParty.tutorialInfo.Count;
            for (int i = 0; i < count; i++)
            {
                // Each tutorialInfo entry becomes an asset bundle path queued into the image
                // dialog, in list order. An empty list adds nothing.
                var url = AssetBundleUtility.GetAssetBundlePath(AssetBundleType.partytutorial, FestivalManager.selectionParty.tutorialInfo[i]);
                ImageDialogManager.Add(url, null);
            }
        }

        /// <summary>
        /// 参戦情報ボタンコールバック
        /// </summary>
        void OnClickWeb()
        {
            AtomSoundManager.PlaySe(SeCue.button_touch);

            // A null urlInfo means the button only plays the sound. Otherwise urlInfo is appended
            // to Api.WebUrl.
            if (FestivalManager.selectionParty.urlInfo != null)
            {
                WebViewManager.OpenWebView(Api.WebUrl + FestivalManager.selectionParty.urlInfo);
            }
        }
    }
}
