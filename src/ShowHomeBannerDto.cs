/*
 * Request with no fields; it only sets the inherited names HomeAction and showHomeBanner.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowHomeBannerDto : RequestTemplate
	{
		public ShowHomeBannerDto()
		{
			base.className = "HomeAction";
			base.methodName = "showHomeBanner";
		}
	}
}
