/*
 * Serializable party selection data: candidate party ids, a userPartyId, a title, a description,
 * an info url, a list of tutorial text strings and a close message.
 */
using System;
using System.Collections.Generic;

namespace Galmeza
{
	[Serializable]
	public class SelectionPartyDto
	{
		public List<int> listPartyId;
		public int userPartyId;
		public string title;
		public string description;
		public string urlInfo;
		public List<string> tutorialInfo;
		public string closeMsg;
	}
}
