/*
 * Stores a debug button's label and callback from Init; OnClick runs the callback, or does nothing
 * when none was given.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
	public class DebugButtonListItem : CustomMonoBehaviour
	{
		[SerializeField] private Text buttonText;
		private System.Action onClickEvent;

		public void Init( string text, System.Action ev )
		{
			if( buttonText != null ) buttonText.text = text;
			onClickEvent = ev;
		}

		public void OnClick()
		{
			if( onClickEvent != null ) onClickEvent();
		}
	}

}
