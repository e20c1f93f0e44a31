/*
 * Request object whose constructor fills the inherited className and methodName with PresentAction
 * and receiveAllPresent; listId holds the long ids to send.
 */
using System;
using System.Collections.Generic;

namespace Galmeza
{
	[Serializable]
	public class ReceiveAllPresentDto : RequestTemplate
	{
		public ReceiveAllPresentDto()
		{
			base.className = "PresentAction";
			base.methodName = "receiveAllPresent";
		}
		public List<long> listId;
	}
}
