using System;

namespace Galmeza
{
	/// <summary>
	/// The answer to the room list: the open rooms.
	/// </summary>
	[Serializable]
	public class QuestListData
	{
		public PlayRoomJson[] receiveJson;
	}
}
