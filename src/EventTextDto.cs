/*
 * Serializable text entry keyed by a string type and a long id.
 */
using System;
using Galmeza;

namespace Galmeza
{
	[Serializable]
	public class EventTextDto
	{
		public string type;
		public long id;
		public string text;
	}
}
