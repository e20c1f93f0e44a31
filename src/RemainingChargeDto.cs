/*
 * Serializable pair of integers, userAge and remainingCharge, with no logic.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RemainingChargeDto
	{
		public int userAge;
		public int remainingCharge;
	}
}
