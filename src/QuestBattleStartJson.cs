using System;

namespace Galmeza
{
	/// <summary>
	/// Starts the room's battle; the message carries nothing but its type.
	/// </summary>
	[Serializable]
	public class QuestBattleStartJson
	{
	}
}
