using System;

namespace Galmeza
{
	/// <summary>
	/// The reply of the user actions: userInfo is the user's records as a JSON object of key to
	/// Base64 JSON, userDto the user's profile.
	/// </summary>
	[Serializable]
	public class UserForm
	{
		public string userInfo;
		public UserDto userDto;
	}
}
