using System;

namespace Galmeza
{
	/// <summary>
	/// A product of the shop, with its master row.
	/// </summary>
	[Serializable]
	public class BillingDto
	{
		public MBilling mBilling;
	}
}
