/*
 * Request tagged UserAction/registBirthday; the birthday is sent as a string and nothing here sets
 * its format.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistBirthdayDto : RequestTemplate
	{
		public RegistBirthdayDto()
		{
			base.className = "UserAction";
			base.methodName = "registBirthday";
		}
		public string birthday;
	}
}
