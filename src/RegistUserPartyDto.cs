/*
 * Request tagged PartyAction/registUserParty whose only payload is the integer partyId.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistUserPartyDto : RequestTemplate
	{
		public RegistUserPartyDto()
		{
			base.className = "PartyAction";
			base.methodName = "registUserParty";
		}
		public int partyId;
	}
}
