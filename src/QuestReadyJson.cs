using System;

namespace Galmeza
{
	/// <summary>
	/// Marks the player ready; the message carries nothing but its type.
	/// </summary>
	[Serializable]
	public class QuestReadyJson
	{
	}
}
