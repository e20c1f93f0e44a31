/*
 * Request with no fields; it only sets the inherited names TransferAction and registTransferCode.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RegistTransferCodeDto : RequestTemplate
	{
		public RegistTransferCodeDto()
		{
			base.className = "TransferAction";
			base.methodName = "registTransferCode";
		}
	}
}
