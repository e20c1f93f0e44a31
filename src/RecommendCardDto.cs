/*
 * Serializable pairing of a long cid with a message string, with no logic.
 */
using System;

namespace Galmeza
{
	[Serializable]
	public class RecommendCardDto
	{
		public long cid;
		public string msg;
	}
}
