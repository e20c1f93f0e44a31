using System;
using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// The reply of MissionAction/showMission: the user's missions.
	/// </summary>
	[Serializable]
	public class MissionForm
	{
		public List<UserMissionDto> listUserMissionDto;
	}
}
