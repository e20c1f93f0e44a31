/*
 * Serializable holder of an EventDto list and a ClearStageDto list.
 */
using System;
using System.Collections.Generic;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class OpenEventDto
	{
		public List<EventDto> listEventDto;
		public List<ClearStageDto> listClearStageDto;
	}
}
