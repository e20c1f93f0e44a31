using System;

namespace Galmeza
{
	/// <summary>
	/// Opens a room for the quest.
	/// </summary>
	[Serializable]
	public class QuestCreateJson
	{
		public int questId;
	}
}
