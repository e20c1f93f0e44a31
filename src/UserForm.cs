using System;

namespace Galmeza
{
	/// <summary>
	/// The reply of the user actions: userInfo is the user's records as a JSON object of key to Base64 JSON.
	/// </summary>
	[Serializable]
	public class UserForm
	{
		public string userInfo;
	}
}
