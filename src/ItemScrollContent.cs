using System;
using System.Collections.Generic;
using UnityEngine;

namespace Galmeza
{
	/// <summary>
	/// The items of a scroll list: a pool of copies of the item prefab laid out colNum to a line,
	/// ItemScale apart, from the first line in view, each handed its index through SetItem.
	/// </summary>
	public class ItemScrollContent : CustomMonoBehaviour
	{
		[SerializeField]
		RectTransform itemPrefab;
		[SerializeField]
		int instantiateItemCount = 12;

		public ScrollDirection direction;
		public int colNum = 1;
		public float ItemScale = 100f;
		public float leftPadding;
		public float topPadding;
		public float spacingX;
		public float spacingY;
		public List<RectTransform> itemRectList = new List<RectTransform>();
		public Action<int, GameObject> SetItem;

		int firstLine;

		/// <summary>
		/// Fills the pool, lays the items out from the start and hands each its index.
		/// </summary>
		public void Inisialize(int maxDisplay)
		{
			while (itemRectList.Count < instantiateItemCount) {
				RectTransform item = Instantiate(itemPrefab);
				item.SetParent(transform, false);
				itemRectList.Add(item);
			}
			Layout(0);
		}

		/// <summary>
		/// As the content moves, the pool goes to the first line in view and on.
		/// </summary>
		void Update()
		{
			Vector2 at = ((RectTransform)transform).anchoredPosition;
			int line = Mathf.Max(0, (int)Math.Floor((direction == ScrollDirection.Vertical ? at.y : -at.x) / ItemScale));
			if (line != firstLine) {
				Layout(line);
			}
		}

		void Layout(int first)
		{
			firstLine = first;
			for (int i = 0; i < itemRectList.Count; i++) {
				int index = first * colNum + i;
				float line = ItemScale * (index / colNum), across = ItemScale * (index % colNum);
				itemRectList[i].anchoredPosition = direction == ScrollDirection.Vertical
					? new Vector2(leftPadding + across, -(topPadding + line))
					: new Vector2(leftPadding + line, -(topPadding + across));
				if (SetItem != null) {
					SetItem(index, itemRectList[i].gameObject);
				}
			}
		}
	}
}
