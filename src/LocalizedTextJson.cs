/*
 * Serializable wrapper holding a list of MasterLocalizedText entries in LocalizedText.
 */
using System;
using System.Collections.Generic;

namespace Galmeza {
	[Serializable]
	public struct LocalizedTextJson {
		public List<MasterLocalizedText> LocalizedText;
	}
}
