/*
 * Request with no fields; it only sets the inherited names ShopAction and recoverVEnergy.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RecoverVEnergyDto : RequestTemplate
	{
		public RecoverVEnergyDto()
		{
			base.className = "ShopAction";
			base.methodName = "recoverVEnergy";
		}
	}
}
