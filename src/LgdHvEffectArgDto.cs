/*
 * Serializable pair of an integer level and a string value.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class LgdHvEffectArgDto
	{
		public int level;
		public string value;
	}
}
