using System;

namespace Galmeza
{
	/// <summary>
	/// Opens the player's room again for another try; the message carries nothing but its type.
	/// </summary>
	[Serializable]
	public class QuestRetryJson
	{
	}
}
