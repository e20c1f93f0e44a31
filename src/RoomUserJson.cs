using System;

namespace Galmeza
{
	/// <summary>
	/// A player in a room: status (RealTimeQuestManager.STATUS), whether ready, the boss chosen, points, battles played, place, and the bonus conditions.
	/// </summary>
	[Serializable]
	public class RoomUserJson
	{
		public string friendCode;
		public string name;
		public int status;
		public int prepare;
		public int bossId;
		public int point;
		public int playNum;
		public int index;
		public RoomBonusJson[] bonus;
	}
}
