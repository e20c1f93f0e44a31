/*
 * Request that carries an integer receiptPk. Its constructor targets InquiringAction and
 * inquireReceipt.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class InquireReceiptDto : RequestTemplate
	{
		public int receiptPk;
		public InquireReceiptDto()
		{
			className = "InquiringAction";
			methodName = "inquireReceipt";
		}
	}
}
