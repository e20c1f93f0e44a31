/*
 * Serializable pairing of one rank number with the list of event texts attached to it.
 */
using System;
using System.Collections.Generic;

namespace Galmeza
{
	[Serializable]
	public class RankTextDto
	{
		public int rank;
		public List<EventTextDto> listEventText;
	}
}
