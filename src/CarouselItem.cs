/*
 * Slides a card group out of the centre window and back in from the opposite side when an arrow is
 * pressed, driving a single position tween in two 0.1 second legs. A press is cancelled when its
 * click callback returns false. After the first leg the direction-specific finish event fires, and
 * after the second leg OnMoveFinishEvent fires. The left and right arrow keys trigger the same
 * handlers from Update.
 */
using System;
using uTools;
using UnityEngine;
using UnityEngine.UI;
using Galmeza;

namespace Galmeza
{
    public class CarouselItem : CustomMonoBehaviour
    {
        [SerializeField]
        uTweenPosition tweenPosition;

        //左の座標
        [SerializeField]
        RectTransform leftLocater;

        //右の座標
        [SerializeField]
        RectTransform rightLocater;

        //カード郡が映るウィンドウ座標(中央)
        [SerializeField]
        RectTransform windowLocater;

        public System.Func<bool> OnClickLeftArrowEvent;
        public System.Func<bool> OnClickRightArrowEvent;
        /// <summary>
        /// These fire between the two legs, while the group sits at the far locater before it
        /// slides back in.
        /// </summary>
        public System.Action OnMoveLeftFinishEvent;
        public System.Action OnMoveRightFinishEvent;
        /// <summary>
        /// Fires after the second leg in either direction.
        /// </summary>
        public System.Action OnMoveFinishEvent;

        void Update()
        {
            DebugInput();
        }

        void DebugInput()
        {
            if (Input.GetKeyUp(KeyCode.LeftArrow))
            {
                OnClickLeftArrow();
            }
            else if (Input.GetKeyUp(KeyCode.RightArrow))
            {
                OnClickRightArrow();
            }
        }

        //左矢印押下
        public void OnClickLeftArrow()
        {
            if (OnClickLeftArrowEvent != null)
            {
                // A handler returning false cancels the move before the tween is touched; with no
                // handler the move always runs.
                if (!OnClickLeftArrowEvent())
                {
                    return;
                }
            }

            tweenPosition.from = windowLocater.localPosition;
            tweenPosition.to = rightLocater.localPosition;
            tweenPosition.Reset();
            // Clearing first leaves exactly one finish handler, the first-leg one, however many
            // presses came before.
            tweenPosition.onFinished.RemoveAllListeners();
            tweenPosition.onFinished.AddListener(() =>
            {
                // The listener removes itself first so the second leg's finish does not re-enter
                // this block.
                tweenPosition.onFinished.RemoveAllListeners();

                if (OnMoveLeftFinishEvent != null)
                {
                    OnMoveLeftFinishEvent();
                }

                // Left press: the content leaves to the right, then re-enters from the left
                // locater into the window.
                tweenPosition.from = leftLocater.localPosition;
                tweenPosition.to = windowLocater.localPosition;
                tweenPosition.Reset();
                tweenPosition.duration = 0.1f;
                tweenPosition.enabled = true;
                // The next arrow press clears this listener before it adds its own.
                tweenPosition.onFinished.AddListener(() =>
                {
                    if (OnMoveFinishEvent != null)
                    {
                        OnMoveFinishEvent();
                    }
                });
                tweenPosition.Play(PlayDirection.Forward);
            });
            tweenPosition.duration = 0.1f;
            tweenPosition.enabled = true;
            tweenPosition.Play(PlayDirection.Forward);
        }

        //右矢印押下
        public void OnClickRightArrow()
        {
            if (OnClickRightArrowEvent != null)
            {
                if (!OnClickRightArrowEvent())
                {
                    return;
                }
            }

            tweenPosition.from = windowLocater.localPosition;
            // Right press mirrors the left: out to the left locater, back in from the right.
            tweenPosition.to = leftLocater.localPosition;
            tweenPosition.Reset();
            tweenPosition.onFinished.RemoveAllListeners();
            tweenPosition.onFinished.AddListener(() =>
            {
                tweenPosition.onFinished.RemoveAllListeners();

                if (OnMoveRightFinishEvent != null)
                {
                    OnMoveRightFinishEvent();
                }

                tweenPosition.from = rightLocater.localPosition;
                tweenPosition.to = windowLocater.localPosition;
                tweenPosition.Reset();
                tweenPosition.duration = 0.1f;
                tweenPosition.enabled = true;
                tweenPosition.onFinished.AddListener(() =>
                {
                    if (OnMoveFinishEvent != null)
                    {
                        OnMoveFinishEvent();
                    }
                });
                tweenPosition.Play(PlayDirection.Forward);
            });
            tweenPosition.duration = 0.1f;
            tweenPosition.enabled = true;
            tweenPosition.Play(PlayDirection.Forward);
        }
    }
}
