using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// The open events and the stages the user cleared, as the server last sent them.
	/// </summary>
	public static class WarsManager
	{
		static OpenEventDto openEvent = new OpenEventDto { listEventDto = new List<EventDto>(), listClearStageDto = new List<ClearStageDto>() };

		public static void RequestShowEvent(RequestQueuePack pack)
		{
			Api.AddReqeustQueueData<WarsForm>(pack, new ShowOpenEventDto(), form => openEvent = form.openEventDto);
		}

		public static bool IsClear(int stageId)
		{
			return Clear(stageId) != null;
		}

		/// <summary>
		/// The time of the stage's clear in ms, 0 when none was recorded.
		/// </summary>
		public static long ClearTime(int stageId)
		{
			ClearStageDto clear = Clear(stageId);
			return clear == null ? 0 : clear.clearTime;
		}

		/// <summary>
		/// How many enemies the clear defeated, -1 for a stage not cleared.
		/// </summary>
		public static int DefeatQuantity(int stageId)
		{
			ClearStageDto clear = Clear(stageId);
			return clear == null ? -1 : clear.defeatQuantity;
		}

		static ClearStageDto Clear(int stageId)
		{
			return openEvent.listClearStageDto == null ? null : openEvent.listClearStageDto.Find(x => x.stageId == stageId);
		}
	}
}
