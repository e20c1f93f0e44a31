using System;
using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
	/// <summary>
	/// One legendia a mission asks for, by its number: lit when the user has it; a click hands it on.
	/// </summary>
	public class TermsDiaNodeData : CustomMonoBehaviour
	{
		[SerializeField]
		LegendiaModel legendia;
		[SerializeField]
		Text numberText;

		MLegendia mLegendia;
		Action<MLegendia> onClick;

		public void Initialize(int no, Action<MLegendia> onClick)
		{
			this.onClick = onClick;
			numberText.text = "No." + no;
			mLegendia = MasterDataLegendia.GetLegendiaDataFromNo(no);
			if (mLegendia != null) {
				legendia.SetLegendia(mLegendia);
				legendia.color = DeckManager.GetLegendia(mLegendia) != null ? new Color(1f, 1f, 1f) : new Color(0.2f, 0.2f, 0.2f);
			}
		}

		public void OnClick()
		{
			if (onClick != null) {
				onClick(mLegendia);
			}
		}
	}
}
