using System;

namespace Galmeza
{
	[Serializable]
	public class ShowUserInfoDto : RequestTemplate
	{
		public ShowUserInfoDto()
		{
			// Carries no fields; the reply holds the user's profile.
			base.className = "UserAction";
			base.methodName = "showUserInfo";
		}
	}
}
