/*
 * Request with no fields; it only sets the inherited names PresentAction and showPresentRecord.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowPresentRecordDto : RequestTemplate
	{
		public ShowPresentRecordDto()
		{
			base.className = "PresentAction";
			base.methodName = "showPresentRecord";
		}
	}
}
