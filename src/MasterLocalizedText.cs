using System;

namespace Galmeza
{
	/// <summary>
	/// A row of the localized text (JSON key LocalizedText). Nothing reads its fields yet.
	/// </summary>
	[Serializable]
	public class MasterLocalizedText
	{
	}
}
