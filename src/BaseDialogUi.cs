/*
 * Shows and hides a dialog with an optional scale animation and an optional alpha tween, and
 * reports each stage through four callbacks. OpenDialog activates the object, fires
 * OnDialogOpenEvent and starts OpenDialogCoroutine, which runs the fade-in. Touch is enabled and
 * OnDialogOpenComplateEvent fires only when the scale fade-in completes. CloseDialog clears isOpen
 * and fires OnDialogCloseEvent at once, while deactivation and OnDialogCloseComplateEvent wait for
 * the scale fade-out callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using uTools;
using UnityEngine;
using UnityEngine.UI;
using Galmeza;

namespace Galmeza
{
    public class BaseDialogUi : OpenObjectUi
    {
        //表示時、非表示時のアニメーション.(スケール系)
        [SerializeField]
        WindowAnimation tweenScale = null;

        //透明度のアニメーション.
        [SerializeField]
        protected uTweenAlpha tweenAlpha = null;

        /// <summary>
        /// タッチで移動min::有効かどうか.
        /// </summary>
        /// <value><c>true</c> if touch; otherwise, <c>false</c>.</value>
        bool enableTouch = false;

        //ダイアログ表示した際に呼ばれる.
        public System.Action OnDialogOpenEvent;
        //ダイアログ閉じた際に呼ばれる.
        public System.Action OnDialogCloseEvent;

        //ダイアログが開き終わった際に呼ばれる.
        public System.Action OnDialogOpenComplateEvent;
        //ダイアログが消え終わった際に呼ばれる.
        public System.Action OnDialogCloseComplateEvent;

        /// <summary>
        /// Gets a value indicating whether this <see cref="Galmeza.BaseDialogUi"/> enable touch.
        /// </summary>
        /// <value><c>true</c> if enable touch; otherwise, <c>false</c>.</value>
        public bool EnableTouch
        {
            get
            {
                return enableTouch;
            }
        }

        /// <summary>
		/// ダイアログを開く.
		/// </summary>
		public void OpenDialog()
        {
            LogManager.saveLog("ダイアログ開く:" + GetType().FullName);

            // Touch stays off until the scale fade-in callback, so with no tweenScale it is never
            // turned back on.
            enableTouch = false;

            if (tweenScale != null)
            {
                // Starting from zero scale keeps the window invisible until the fade-in grows it.
                tweenScale.gameObject.transform.localScale = Vector3.zero;
                tweenScale.enabled = true;
            }

            if (tweenAlpha != null)
            {
                // This listener only clears every onFinished listener, itself included, so each
                // alpha run leaves none behind.
                tweenAlpha.onFinished.AddListener(() =>
                {
                    tweenAlpha.onFinished.RemoveAllListeners();
                });

                tweenAlpha.enabled = true;
            }

            isOpen = true;
            gameObject.SetActive(isOpen);

            if (OnDialogOpenEvent != null)
            {
                OnDialogOpenEvent();
            }

            // The object must be active before StartCoroutine, since Unity cannot start a
            // coroutine on an inactive GameObject.
            StartCoroutine(OpenDialogCoroutine());
        }

        public IEnumerator OpenDialogCoroutine()
        {
            yield return 0.2f;

            if (tweenScale != null)
            {
                tweenScale.fadein(() =>
                {
                    enableTouch = true;
                    if (OnDialogOpenComplateEvent != null)
                    {
                        OnDialogOpenComplateEvent();
                    }
                });
            }

            if (tweenAlpha != null)
            {
                tweenAlpha.Play();
            }
        }

        /// <summary>
		/// ダイアログを閉じる.
		/// </summary>
		public void CloseDialog()
        {
            enableTouch = false;

            if (tweenScale != null)
            {
                // Deactivation waits for this callback, so the fade-out stays visible until it
                // ends.
                tweenScale.fadeout(() =>
                {
                    gameObject.SetActive(false);

                    if (OnDialogCloseComplateEvent != null)
                    {
                        OnDialogCloseComplateEvent();
                    }
                });
            }

            if (tweenAlpha != null)
            {
                tweenAlpha.onFinished.AddListener(() =>
                {
                    tweenAlpha.onFinished.RemoveAllListeners();
                });

                tweenAlpha.Play(PlayDirection.Reverse);
            }

            // isOpen turns false before the fade-out ends, while the object is still on screen.
            isOpen = false;

            if (OnDialogCloseEvent != null)
            {
                OnDialogCloseEvent();
            }
        }
    }
}
