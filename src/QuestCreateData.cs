using System;

namespace Galmeza
{
	/// <summary>
	/// The answer to opening a room: the room.
	/// </summary>
	[Serializable]
	public class QuestCreateData
	{
		public RoomJson receiveJson;
	}
}
