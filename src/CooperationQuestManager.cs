using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// The co-op quests open to the user, as the server last sent them.
	/// </summary>
	public static class CooperationQuestManager
	{
		internal static List<QuestDto> quests = new List<QuestDto>();

		public static void ShowUserQuest(RequestQueuePack pack)
		{
			Api.AddReqeustQueueData<QuestForm>(pack, new ShowOpenQuestDto(), form => quests = form.listQuestDto ?? new List<QuestDto>());
		}

		/// <summary>
		/// True when the quest of the room being played takes one player only.
		/// </summary>
		public static bool IsSoloQuest()
		{
			PlayRoomJson room = RealTimeQuestManager.PlayRoomJson;
			QuestDto quest = room == null ? null : quests.Find(x => x.questId == room.questId);
			return quest != null && quest.limitEnterQuantity <= 1;
		}
	}
}
