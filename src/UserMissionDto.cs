using System;

namespace Galmeza
{
	/// <summary>
	/// A mission, the user's progress on it and its title.
	/// </summary>
	[Serializable]
	public class UserMissionDto
	{
		public TUserMission tUserMission;
		public MMission mMission;
		public string title;
	}
}
