using System;

namespace Galmeza
{
	[Serializable]
	public class AddUserRecordDto : RequestTemplate
	{
		public AddUserRecordDto()
		{
			// Stores value under type; the reply holds every record of the user.
			base.className = "UserAction";
			base.methodName = "addUserRecord";
		}
		public string type;
		public string value;
	}
}
