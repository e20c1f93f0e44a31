/*
 * Request tagged UserAction/registUserPlatform, carrying three strings: platform, platformId and
 * deviceName.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistUserPlatformDto : RequestTemplate
	{
		public RegistUserPlatformDto()
		{
			base.className = "UserAction";
			base.methodName = "registUserPlatform";
		}
		public string platform;
		public string platformId;
		public string deviceName;
	}
}
