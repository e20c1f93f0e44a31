/*
 * Request with no fields; it only sets the inherited names PartyAction and showReceivedPartyExp.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowReceivedPartyExpDto : RequestTemplate
	{
		public ShowReceivedPartyExpDto()
		{
			base.className = "PartyAction";
			base.methodName = "showReceivedPartyExp";
		}
	}
}
