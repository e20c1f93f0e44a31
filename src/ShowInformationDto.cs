/*
 * Request with no fields; it only sets the inherited names InformationAction and showInformation.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowInformationDto : RequestTemplate
	{
		public ShowInformationDto()
		{
			base.className = "InformationAction";
			base.methodName = "showInformation";
		}
	}
}
