/*
 * Serializable pairing of a name with an integer exp amount.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class PartyExpDto
	{
		public string name;
		public int exp;
	}
}
