/*
 * Request tagged PresentAction/receivePresent by its constructor, carrying one long id instead of
 * a list.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ReceivePresentDto : RequestTemplate
	{
		public ReceivePresentDto()
		{
			base.className = "PresentAction";
			base.methodName = "receivePresent";
		}
		public long id;
	}
}
