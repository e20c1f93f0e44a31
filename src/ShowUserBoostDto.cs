/*
 * Request with no fields; it only sets the inherited names BoostAction and showUserBoost.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowUserBoostDto : RequestTemplate
	{
		public ShowUserBoostDto()
		{
			base.className = "BoostAction";
			base.methodName = "showUserBoost";
		}
	}
}
