using System;

namespace Galmeza
{
	[Serializable]
	public class ShowMissionDto : RequestTemplate
	{
		public ShowMissionDto()
		{
			// Carries no fields; the reply holds the user's missions.
			base.className = "MissionAction";
			base.methodName = "showMission";
		}
	}
}
