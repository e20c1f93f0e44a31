/*
 * Spawns debug buttons by cloning a template item under a content object, and removes them again.
 * Each clone is parented, set to unit scale and z 0, shown, then given its label and callback;
 * buttonList tracks the clones, so ClearButton destroys only those.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
	public class DebugButtonList : CustomMonoBehaviour
	{
		[SerializeField] GameObject buttonContent;
		[SerializeField] DebugButtonListItem buttonPrefab;
		List<DebugButtonListItem> buttonList = new List<DebugButtonListItem>();

		void Start()
		{
			if( buttonPrefab!= null ) buttonPrefab.gameObject.SetActive( false );
		}

		public void CreateButton( string text, System.Action ev )
		{
			DebugButtonListItem button = Instantiate( buttonPrefab );

			button.transform.SetParent( buttonContent.transform, false ); 
			button.transform.localScale = Vector3.one;
			// 親で管理しているのでZ座標が変わらないようにしています
			Vector3 pos = button.transform.localPosition;
			pos.z = 0.0f;
			button.transform.localPosition = pos;
			// Clones of the template hidden in Start begin inactive.
			button.gameObject.SetActive( true );
			button.Init( text, ev );
			buttonList.Add( button );
		}

		public void ClearButton()
		{
			for( int i = 0; i < buttonList.Count; i++ )
			{
				Destroy( buttonList[i].gameObject );
			}
			buttonList.Clear();
		}
	}
}
