using System;

namespace Galmeza
{
	/// <summary>
	/// Joins the room of the key.
	/// </summary>
	[Serializable]
	public class QuestJoinJson
	{
		public string roomKey;
	}
}
