using System;

namespace Galmeza
{
	/// <summary>
	/// Marks the player not ready; the message carries nothing but its type.
	/// </summary>
	[Serializable]
	public class QuestUnreadyJson
	{
	}
}
