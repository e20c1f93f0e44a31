/*
 * Request tagged QuestAction/registUserInvitation, carrying a list of integer uids rather than
 * friend code strings.
 */
using System;
using System.Collections.Generic;

namespace Galmeza
{
	[Serializable]
	public class RegistUserInvitationDto : RequestTemplate
	{
		public RegistUserInvitationDto()
		{
			base.className = "QuestAction";
			base.methodName = "registUserInvitation";
		}
		public List<int> uids;
	}
}
