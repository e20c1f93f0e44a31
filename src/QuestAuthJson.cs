using System;

namespace Galmeza
{
	/// <summary>
	/// The quest server's sign-in: the password and the versions of the app and the master data.
	/// </summary>
	[Serializable]
	public class QuestAuthJson
	{
		public string password;
		public string appversion;
		public int msversion;
	}
}
