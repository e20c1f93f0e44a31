/*
 * Request with no fields; it only sets the inherited names TransferAction and showTransferCode.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowTransferCodeDto : RequestTemplate
	{
		public ShowTransferCodeDto()
		{
			base.className = "TransferAction";
			base.methodName = "showTransferCode";
		}
	}
}
