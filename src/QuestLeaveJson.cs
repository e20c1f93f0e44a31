using System;

namespace Galmeza
{
	/// <summary>
	/// Leaves the player's room; the message carries nothing but its type.
	/// </summary>
	[Serializable]
	public class QuestLeaveJson
	{
	}
}
