using System;
using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// A room as the quest server sends it: the room, its players and bosses, and the bonuses of its clear.
	/// </summary>
	[Serializable]
	public class RoomJson
	{
		public PlayRoomJson room;
		public RoomUserJson[] users;
		public RoomBossJson[] bosses;
		public List<ReceivedQstBonusDto> bonuses;
	}
}
