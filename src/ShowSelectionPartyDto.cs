/*
 * Request with no fields; it only sets the inherited names PartyAction and showSelectionParty.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowSelectionPartyDto : RequestTemplate
	{
		public ShowSelectionPartyDto()
		{
			base.className = "PartyAction";
			base.methodName = "showSelectionParty";
		}
	}
}
