/*
 * Serializable wrapper around one long cid, with no other data.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class GashaDropCardDto
	{
		public long cid;
	}
}
