/*
 * Serializable iid and quantity pair, the same shape as ItemDto.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class NeedItemDto
	{
		public int iid;
		public int quantity;
	}
}
