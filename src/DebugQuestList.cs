using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Galmeza
{
	/// <summary>
	/// The debug panel's list of open quest rooms, one line each.
	/// </summary>
	public class DebugQuestList : CustomMonoBehaviour
	{
		[SerializeField]
		GameObject window;
		[SerializeField]
		Text listText;

		public void Open(PlayRoomJson[] rooms)
		{
			var text = new StringBuilder();
			foreach (PlayRoomJson room in rooms) {
				text.AppendLine(room.roomKey + " " + room.name + " " + (RealTimeQuestManager.ROOM_STATUS)room.status);
			}
			listText.text = text.ToString();
			window.SetActive(true);
		}
	}
}
