/*
 * Request object tagged MissionAction/receiveMissionReward by its constructor, carrying a list of
 * integer mission ids and an integer lumpFlag.
 */
using System;
using System.Collections.Generic;

namespace Galmeza
{
	[Serializable]
	public class ReceiveMissionRewardDto : RequestTemplate
	{
		public ReceiveMissionRewardDto()
		{
			base.className = "MissionAction";
			base.methodName = "receiveMissionReward";
		}
		public List<int> listMissionId;
		public int lumpFlag;
	}
}
