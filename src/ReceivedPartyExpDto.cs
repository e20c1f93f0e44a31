/*
 * Serializable party experience result: a per-entry exp list, the total, party status before and
 * after, and level-up details.
 */
using System;
using System.Collections.Generic;

namespace Galmeza
{
	[Serializable]
	public class ReceivedPartyExpDto
	{
		public List<PartyExpDto> listPartyExpDto;
		public int totalExp;
		public PartyStatusDto beforeStatus;
		public PartyStatusDto afterStatus;
		public PartyLevelUpDto partyLevelUpDto;
	}
}
