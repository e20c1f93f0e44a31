using System;

namespace Galmeza
{
	/// <summary>
	/// The user's progress on a mission: clearFlag 0 under way, 1 claimable, 2 claimed.
	/// </summary>
	[Serializable]
	public class TUserMission
	{
		public int clearFlag;
	}
}
