using System;

namespace Galmeza
{
	/// <summary>
	/// A stage the user has cleared: the time of the clear (ms; 0 when none was recorded) and how
	/// many enemies were defeated.
	/// </summary>
	[Serializable]
	public class ClearStageDto
	{
		public int stageId;
		public long clearTime;
		public int defeatQuantity;
	}
}
