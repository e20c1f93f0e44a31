/*
 * Serializable pair of an item iid and its quantity.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class ItemDto
	{
		public int iid;
		public int quantity;
	}
}
