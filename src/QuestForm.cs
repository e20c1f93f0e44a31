using System;
using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// The reply of QuestAction/showOpenQuest: the co-op quests open to the user.
	/// </summary>
	[Serializable]
	public class QuestForm
	{
		public List<QuestDto> listQuestDto;
	}
}
