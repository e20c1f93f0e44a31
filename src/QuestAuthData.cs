using System;

namespace Galmeza
{
	/// <summary>
	/// The answer to the sign-in: the player as the quest server knows it.
	/// </summary>
	[Serializable]
	public class QuestAuthData
	{
		public RoomUserJson receiveJson;
	}
}
