using System.Collections.Generic;

namespace Galmeza
{
	/// <summary>
	/// The user's missions, as the server last sent them.
	/// </summary>
	public static class AllMissionManager
	{
		internal static List<UserMissionDto> missions = new List<UserMissionDto>();

		public static void RequestShowMission(RequestQueuePack pack)
		{
			Api.AddReqeustQueueData<MissionForm>(pack, new ShowMissionDto(), form => missions = form.listUserMissionDto ?? new List<UserMissionDto>());
		}
	}
}
