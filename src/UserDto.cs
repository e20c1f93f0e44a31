using System;

namespace Galmeza
{
	/// <summary>
	/// The user's profile: name, and when the user logged in (ms since 1970, UTC).
	/// </summary>
	[Serializable]
	public class UserDto
	{
		public string userName;
		public long loginTime;
	}
}
