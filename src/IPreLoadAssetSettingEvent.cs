/*
 * Event handler interface with one IEnumerator method, so Unity's event system can target it.
 */
using System.Collections;
using UnityEngine.EventSystems;

namespace Galmeza
{
	public interface IPreLoadAssetSettingEvent : IEventSystemHandler
	{
		IEnumerator OnPreLoadAssetSetting();
	}
}
