/*
 * Request with no fields; it only sets the inherited names GashaAction and showAvailableGasha.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowAvailableGashaDto : RequestTemplate
	{
		public ShowAvailableGashaDto()
		{
			base.className = "GashaAction";
			base.methodName = "showAvailableGasha";
		}
	}
}
