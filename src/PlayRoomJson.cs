using System;

namespace Galmeza
{
	/// <summary>
	/// A quest room: its key, quest, limits, status (RealTimeQuestManager.ROOM_STATUS), result (CLEAR_STATUS) and chat.
	/// </summary>
	[Serializable]
	public class PlayRoomJson
	{
		public string roomKey;
		public int questId;
		public string name;
		public string description;
		public int mode;
		public long limitMsTime;
		public int playMax;
		public int status;
		public int clear;
		public string chatId;
	}
}
