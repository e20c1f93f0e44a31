using System;

namespace Galmeza
{
	/// <summary>
	/// Asks for the open rooms; the message carries nothing but its type.
	/// </summary>
	[Serializable]
	public class QuestListJson
	{
	}
}
