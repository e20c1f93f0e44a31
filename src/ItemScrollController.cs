/*
 * Sizes a scroll content rect to fit a given number of items and resets its scroll position. On
 * Start or the first Initialize call, it fetches the sibling ItemScrollContent, hands it SetItem
 * as its per-item callback, and forces the parent ScrollRect to clamped movement. Initialize then
 * passes the count to the content, recomputes the content length along the scroll direction, and
 * snaps scrolling back to the start. Subclasses override SetItem to fill each item.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Galmeza {
    /// <summary>
    /// スクロールで複数アイテムを表示するUIのコントローラ
    /// </summary>
    [RequireComponent(typeof(ItemScrollContent))]
    public class ItemScrollController : UIBehaviour {

        /// <summary>
        /// アイテム読み込みスクリプト
        /// </summary>
        protected ItemScrollContent itemScrollContent;

        /// <summary>
        /// リソース表示数
        /// </summary>
        protected int maxDisplay;

        // コンポーネント
        RectTransform rectTransform;

        /// <summary>
        /// スクロールレクト
        /// </summary>
        ScrollRect scrollRect;

        /// <summary>
        /// 初期化処理
        /// </summary>
        protected override void Start( ) {
            itemScrollContent = GetComponent<ItemScrollContent>( );

            itemScrollContent.SetItem = SetItem;

            rectTransform = GetComponent<RectTransform>( );
            scrollRect = GetComponentInParent<ScrollRect>( );

            scrollRect.movementType = ScrollRect.MovementType.Clamped;
        }

        /// <summary>
        /// アイテムリストの初期化
        /// </summary>
        /// <param name="maxDisplay">リソース表示数</param>
        public void Initialize( int maxDisplay ) {
            this.maxDisplay = maxDisplay;

            // Initialize may run before Start, so each component is fetched here if it is still
            // missing.
            if ( itemScrollContent == null ) {
                itemScrollContent = GetComponent<ItemScrollContent>( );
                itemScrollContent.SetItem = SetItem;
            }

            if ( rectTransform == null ) {
                rectTransform = GetComponent<RectTransform>( );
            }

            if ( scrollRect == null ) {

                scrollRect = GetComponentInParent<ScrollRect>( );

                scrollRect.movementType = ScrollRect.MovementType.Clamped;
            }

            itemScrollContent.Inisialize( maxDisplay );

            rectTransform.anchoredPosition = new Vector2( 0.0f, 0.0f );

            Vector2 sizeDelta = rectTransform.sizeDelta;

            if ( itemScrollContent.direction == ScrollDirection.Horizontal ) {
                // Items fill lines of colNum, so the count is rounded up: 10 items with colNum 3
                // gives CeilToInt(3.33) = 4 columns, and the width is ItemScale * 4 plus
                // leftPadding minus one spacingX.
                int col = Mathf.CeilToInt( (float)maxDisplay / (float)itemScrollContent.colNum );
                sizeDelta.x = itemScrollContent.ItemScale * col + itemScrollContent.leftPadding - itemScrollContent.spacingX;
            } else {
                int row = Mathf.CeilToInt( (float)maxDisplay / (float)itemScrollContent.colNum );
                sizeDelta.y = itemScrollContent.ItemScale * row + itemScrollContent.topPadding - itemScrollContent.spacingY;
            }

            rectTransform.sizeDelta = sizeDelta;

            // Zeroing velocity keeps an in-flight fling from moving the new list, and 1.0 puts a
            // vertical list at its top.
            scrollRect.velocity = Vector2.zero;
            scrollRect.verticalNormalizedPosition = 1.0f;
        }

        /// <summary>
        /// アイテムへの値設定処理
        /// </summary>
        /// <param name="index">アイテム順</param>
        /// <param name="item">アイテムオブジェクト</param>
        protected virtual void SetItem( int index, GameObject item ) { }
    }
}
