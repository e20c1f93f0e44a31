using System;

namespace Galmeza
{
	/// <summary>
	/// The reward of a mission (MMission.bonusInfo).
	/// </summary>
	[Serializable]
	public class MissionReward
	{
		public string id;
	}
}
