using UnityEngine;
using UnityEngine.EventSystems;

namespace Galmeza
{
	/// <summary>
	/// DebugDragObject.
	/// </summary>
	public class DebugDragObject : CustomMonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
	{
		/// <summary>
		/// ドラッグ開始時に呼ばれる
		/// </summary>
		/// <param name="eventData">Event data.</param>
		public void OnBeginDrag(PointerEventData eventData )
		{}

		/// <summary>
		/// ドラッグ中に呼ばれる
		/// </summary>
		/// <param name="eventData">Event data.</param>
		public void OnDrag(PointerEventData eventData )
		{
			// Looked up again on every drag event.
			RectTransform rectTransform = GetComponent<RectTransform>();
			// Adds the raw pointer delta in screen pixels to the position, so one pixel of drag
			// moves it one unit. Z is unchanged.
			rectTransform.position = rectTransform.position + new Vector3( eventData.delta.x,eventData.delta.y,0.0f );
		}

		/// <summary>
		/// ドラッグ終了時
		/// </summary>
		/// <param name="eventData">Event data.</param>
		public void OnEndDrag(PointerEventData eventData )
		{}
	}
}
