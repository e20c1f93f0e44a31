/*
 * Request with no fields; it sets the inherited names GashaAction and the Rev1 method name
 * showAvailableGashaRev1.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class ShowAvailableGashaRev1Dto : RequestTemplate
	{
		public ShowAvailableGashaRev1Dto()
		{
			base.className = "GashaAction";
			base.methodName = "showAvailableGashaRev1";
		}
	}
}
