using System;

namespace Galmeza
{
	[Serializable]
	public class ShowUserRecordDto : RequestTemplate
	{
		public ShowUserRecordDto()
		{
			// Carries no fields; the reply holds every record of the user.
			base.className = "UserAction";
			base.methodName = "showUserRecord";
		}
	}
}
